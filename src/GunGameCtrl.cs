/*
 * This Unity component boots the game and drives it each frame. Awake caps the frame rate and
 * creates the ads, event and audio managers. Start builds the game logic manager with a reference
 * to this controller and then sets up the camera. Update passes the frame delta to the logic and
 * audio managers. OnDestroy tears things down in roughly the reverse order of creation.
 */
using UnityEngine;

public class GunGameCtrl : MonoBehaviour
{
    public GunCameraCtrl cameraCtrl;
    GunGameLogicMgr gunGameLogic;
    public GunGameUI gunGameUI;
    public GunSpriteAtlasCtrl gunAtlasCtrl;
    public GunOperCtrl gunOperCtrl;
    public GunBulletsMgrCtrl bulletsMgrCtrl;
    public ActorsCtrl actorsCtrl;
    public GunEnvCtrl envCtrl;
    GunEventMgr gunEventMgr;
    AdsProxy adsProxy;
    GameAudioMgr gameAudio;
    public GameAudioUI audioUI;

    public GunGameCtrl()
    {
    }

    private void OnInit()
    {
        gunGameLogic = new GunGameLogicMgr();
        gunGameLogic.OnInit(this);
    }

    private void OnRelease()
    {
        gunGameLogic.OnRelease();
    }

    /// <summary>
    /// Unity ignores targetFrameRate while vSyncCount is non-zero, so vSync is turned off first;
    /// the game then runs at about 30 frames per second.
    /// </summary>
    private void LimitUpdateFrame()
    {
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 30;
    }

    private void Awake()
    {
        LimitUpdateFrame();

        adsProxy = new AdsProxy();
        adsProxy.OnInit();

        gunEventMgr = new GunEventMgr();
        gunEventMgr.OnInit();

        gameAudio = new GameAudioMgr();
        gameAudio.OnInit(audioUI);
    }

    /// <summary>
    /// Unity runs Awake before Start, so the event and audio managers created in Awake already
    /// exist when the logic manager initialises with this controller.
    /// </summary>
    private void Start()
    {
        OnInit();
        cameraCtrl.InitSetting();
    }

    /// <summary>
    /// The logic manager is released first, while the event, audio and ads managers it may still
    /// use are alive; those are then released in reverse order of creation.
    /// </summary>
    private void OnDestroy()
    {
        OnRelease();

        gameAudio.OnRelease();
        gunEventMgr.OnRelease();
        adsProxy.OnRelease();
    }

    private void Update()
    {
        gunGameLogic.OnUpdate(Time.deltaTime);
        gameAudio.OnUpdate(Time.deltaTime);
    }
}
