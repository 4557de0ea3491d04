// Stand-in for Unity's built-in components the scripts use: Collider, Animation, ParticleSystem,
// TextMesh, AudioClip and AudioSource. They keep state only: nothing is rendered or heard.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Physics is not rebuilt: the host delivers triggers with SendMessage("OnTriggerEnter", collider).
/// </summary>
public class Collider : Behaviour
{
}

public class Animation : Behaviour
{
    public bool isPlaying { get; private set; }
    public bool Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class TextMesh : Component
{
    public string text { get; set; }
    public Color color { get; set; } = Color.white;
}

public class AudioClip : Object
{
}

public class AudioSource : Behaviour
{
    /// <summary>
    /// The stand-in's own (there is no sound device): every clip it was asked to play, in order.
    /// </summary>
    public readonly List<AudioClip> played = new List<AudioClip>();

    public void PlayOneShot(AudioClip clip) => played.Add(clip);
}
