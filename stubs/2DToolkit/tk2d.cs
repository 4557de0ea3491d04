// Stand-in for the 2D Toolkit components the scripts use (tk2dSprite, tk2dTextMesh,
// tk2dUITextInput, tk2dSpriteAnimator, tk2dSpriteCollectionData, tk2dUIManager). Nothing is drawn.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    /// <summary>
    /// The stand-in's own: the name last given to SetSprite.
    /// </summary>
    public string CurrentSpriteName { get; private set; }

    public Vector3 scale { get; set; } = Vector3.one;

    public void SetSprite(string spriteName)
    {
        CurrentSpriteName = spriteName;
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
}

public class tk2dUITextInput : MonoBehaviour
{
    public string Text { get; set; } = "";
}

public class tk2dSpriteCollectionData : MonoBehaviour
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public float ClipTimeSeconds { get; set; }

    public virtual void LateUpdate()
    {
        UpdateAnimation(Time.deltaTime);
    }

    public void UpdateAnimation(float deltaTime)
    {
        ClipTimeSeconds += deltaTime;
    }
}

/// <summary>
/// Keeps tk2dUITime going: Init once, Update every frame.
/// </summary>
public class tk2dUIManager : MonoBehaviour
{
    void Awake()
    {
        tk2dUITime.Init();
    }

    void Update()
    {
        tk2dUITime.Update();
    }
}
