using UnityEngine;

/// <summary>
/// Loops one clip, such as the music, until it is stopped or another clip replaces it.
/// </summary>
public class GameAudioSustainPlayer
{
    private AudioSource source;

    public void OnInit(AudioSource src)
    {
        source = src;
    }

    public void PlayClip(AudioClip clip)
    {
        if (source.isPlaying && source.clip == clip)
        {
            return;
        }
        source.clip = clip;
        source.loop = true;
        source.Play();
    }

    public void StopClip()
    {
        source.Stop();
    }
}
