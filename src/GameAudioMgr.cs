/*
 * A plain class, not a component, that plays sound through the GameAudioUI handed to OnInit. Each
 * Play method sends one clip from the container as a one-shot on the effect source, while looping
 * music goes to a GameAudioSustainPlayer that wraps the music source. OnInit must come before any
 * Play call, since it sets Inst, the UI and the player.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sounds: one-shot effects on the effect source and the looping music through
/// the sustain player.
/// </summary>
public class GameAudioMgr
{
    private static GameAudioMgr _inst = null;
    public static GameAudioMgr Inst
    {
        get
        {
            return _inst;
        }
    }

    public GameAudioUI audioUI;
    public GameAudioSustainPlayer sustainPlayer;

    /// <summary>
    /// Inst points at this manager only from OnInit until OnRelease, which stops the music before
    /// clearing it.
    /// </summary>
    public void OnInit(GameAudioUI ui)
    {
        _inst = this;
        audioUI = ui;
        sustainPlayer = new GameAudioSustainPlayer();
        sustainPlayer.OnInit(ui.musicSource);
    }

    public void OnRelease()
    {
        sustainPlayer.StopClip();
        _inst = null;
    }

    public void OnUpdate(float dt)
    {
    }

    private void PlayEffect(AudioClip clip)
    {
        audioUI.effectSource.PlayOneShot(clip);
    }

    public void PlayAcquire() { PlayEffect(audioUI.containerUI.acquire); }
    public void PlayClick() { PlayEffect(audioUI.containerUI.click); }
    public void PlayDing() { PlayEffect(audioUI.containerUI.ding); }
    public void PlayError() { PlayEffect(audioUI.containerUI.error); }
    public void PlayFootBoss() { PlayEffect(audioUI.containerUI.footBoss); }
    public void PlayFootHero() { PlayEffect(audioUI.containerUI.footHero); }
    public void PlayGunReload(int gunId) { PlayEffect(audioUI.containerUI.gunReload); }
    public void PlayGunShot(int gunId) { PlayEffect(audioUI.containerUI.gunShot); }
    public void PlayHeadShot() { PlayEffect(audioUI.containerUI.headShot); }
    public void PlayLand() { PlayEffect(audioUI.containerUI.land); }
    public void PlayShootBody() { PlayEffect(audioUI.containerUI.shootBody); }
    public void PlayShootHead() { PlayEffect(audioUI.containerUI.shootHead); }
    public void PlayShopOpen() { PlayEffect(audioUI.containerUI.shopOpen); }
    public void PlayUnlock() { PlayEffect(audioUI.containerUI.unlock); }
    public void PlayVoiceBossBehit() { PlayEffect(audioUI.containerUI.voiceBossBehit); }

    /// <summary>
    /// voice picks one of the boss's entrance lines.
    /// </summary>
    public void PlayVoiceBossAppear(int voice)
    {
        PlayEffect(audioUI.containerUI.voiceBossAppear[voice]);
    }
}
