/*
 * Holds each clip GameAudioMgr plays; in the host, SceneBuilder fills every single AudioClip field
 * by reflection with a clip named after it, and voiceBossAppear by hand with two clips.
 */
using UnityEngine;

/// <summary>
/// Every clip the game plays, assigned in the scene.
/// </summary>
public class GameAudioContainerUI : MonoBehaviour
{
    public AudioClip music;
    public AudioClip acquire;
    public AudioClip click;
    public AudioClip ding;
    public AudioClip error;
    public AudioClip footBoss;
    public AudioClip footHero;
    public AudioClip gunReload;
    public AudioClip gunShot;
    public AudioClip headShot;
    public AudioClip land;
    public AudioClip shootBody;
    public AudioClip shootHead;
    public AudioClip shopOpen;
    public AudioClip unlock;
    public AudioClip voiceBossBehit;
    public AudioClip[] voiceBossAppear;
}
