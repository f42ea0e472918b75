/*
 * Exposes the scene's sprite atlas through a static instance. It is set in Awake so that other
 * objects, such as bullets, can read it in Start, and it is cleared on destroy.
 */
using UnityEngine;
using UnityEngine.U2D;

public class GunSpriteAtlasCtrl : MonoBehaviour
{
    private static GunSpriteAtlasCtrl _inst = null;
    public static GunSpriteAtlasCtrl Inst
    {
        get
        {
            return _inst;
        }

    }

    public  SpriteAtlas gunmenAtlas;


    void Awake()
    {
        _inst = this;
    }

    // Use this for initialization
    void Start()
    {
        
    }

    void OnDestroy()
    {
        _inst = null;
    }
}
