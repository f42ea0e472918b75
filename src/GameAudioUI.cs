using UnityEngine;

/// <summary>
/// The scene's audio sources and clips.
/// </summary>
public class GameAudioUI : MonoBehaviour
{
    public GameAudioContainerUI containerUI;
    public AudioSource effectSource;
    public AudioSource musicSource;
}
