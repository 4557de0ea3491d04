using UnityEngine;

/// <summary>
/// Plays the game's sounds on its own AudioSource.
/// </summary>
public class AudioManger : MonoSingletonBase<AudioManger>
{
    public enum SoundName
    {
        ButtonClick,
        CashMachine,
        Blink,
        GetPacket,
        GetSycee,
        GetJifen,
        GetPower
    }

    /// <summary>
    /// Clips indexed by SoundName; a sound without a clip is not played.
    /// </summary>
    public AudioClip[] clips = new AudioClip[0];
    AudioSource audioSource;

    void Awake()
    {
        audioSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySound(SoundName soundName)
    {
        if ((int)soundName < clips.Length)
        {
            audioSource.PlayOneShot(clips[(int)soundName]);
        }
    }
}
