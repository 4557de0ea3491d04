using UnityEngine;

public static class tk2dUITime
{
	static double lastRealTime = 0.0f;
	static float _deltaTime = 1.0f / 60.0f;
	
	public static float deltaTime { get { return _deltaTime; } }
	
	public static void Init()
	{
		lastRealTime = Time.realtimeSinceStartup;
		_deltaTime = Time.maximumDeltaTime;
	}

	public static void Update()
	{
		float currentRealTime = Time.realtimeSinceStartup;
		// Below 0.001 time counts as stopped. Otherwise the scaling is undone, so 0.008 at
		// timeScale 0.5 gives 0.016.
		if (Time.timeScale < 0.001f) 
		{
			// When time is stopped, we need to work out the real delta time ourselves
			// Approximate it a bit so it doesn't have massive peaks every now and then
			_deltaTime = Mathf.Min(1.0f / 15.0f, (float)(currentRealTime - lastRealTime));
		}
		else 
		{
			// Use Unity computed delta time
			_deltaTime = Time.deltaTime / Time.timeScale;
		}

		lastRealTime = currentRealTime;
	}
}
