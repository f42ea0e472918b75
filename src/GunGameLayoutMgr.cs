/*
 * Stores half the visible world width of the main orthographic camera on init and exposes the
 * manager through the static Inst.
 */
using UnityEngine;

public class GunGameLayoutMgr
{

    public float screenHelfWidth;

    #region 初始化和资源释放

    static GunGameLayoutMgr _inst=null;

    public static GunGameLayoutMgr Inst
    {
        get
        {
            return _inst;
        }
    }

    public void OnInit()
    {
        _inst = this;

        float height = Camera.main.orthographicSize;
        // Orthographic size is half the view height, so scaling it by the aspect ratio gives half
        // the width; for example, size 5 on a 1920x1080 screen gives about 8.89.
        float width = (float)Screen.width / (float)Screen.height * height;


        screenHelfWidth = width;
    }

    public void OnRelease()
    {
        _inst = null;
    }

    public void OnReset()
    {

    }
    #endregion
}
