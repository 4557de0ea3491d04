/*
 * Drives a keyboard-controlled drop: R puts the object at height 20 with particles hidden, and C
 * tweens it down to y=0 over 1.3s, then shows and plays the particles after 1.2s.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class test : MonoBehaviour 
{
	public Transform pos;
	public ParticleSystem Par;
	private bool isMove; 
	private Vector3 dir;
	private Vector3 oripos;
	// Use this for initialization
	void Start()
	{
		oripos = transform.position;

	}

	// Update is called once per frame
	void Update()
	{

		if (Input.GetKeyDown("r"))
		{

			transform.position = new Vector3(0f, 20f, 0f);
 			Par.gameObject.SetActive(false);
  			Par.Stop();
		}

		if (Input.GetKeyDown("c"))
		{
			// Keeps x and z and drops only y; EaseInExpo speeds up late, so most of the fall
			// happens at the end.
			HOTween.To(transform,1.3f,new TweenParms().Prop("position",new Vector3(transform.position.x,0f,transform.position.z)).Ease(EaseType.EaseInExpo));
			StartCoroutine(Playparticle());

		}
		if (isMove)
		{
			transform.Translate(30f * dir * Time.deltaTime);
		}
	}
	
	IEnumerator Playparticle()
	{
		

		// 1.2s is 0.1s before the 1.3s fall finishes, so the particles start just as it lands.
		yield return new WaitForSeconds(1.2f);
		Par.gameObject.SetActive(true);
		Par.Play();
	}

	void Effect()
	{   
	   // Both tweens run 1s at once, so the object shrinks to nothing while moving onto pos.
	   HOTween.To(transform,1f,new TweenParms().Prop("position",pos.position).Ease(EaseType.EaseInQuint));
	   HOTween.To(transform,1f,new TweenParms().Prop("localScale",Vector3.zero).Ease(EaseType.EaseInQuint));
	}
}
