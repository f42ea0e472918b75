/*
 * Test panel that starts a rewarded video on click and shows, each frame, whether a video is ready
 * and the last result code.
 */
using UnityEngine;

public class AdsTestUI : MonoBehaviour
{
    public UILabel resLabel;

    /// <summary>
    /// Shows -1 until the first video reports a result.
    /// </summary>
    private int result = -1;

    // Use this for initialization
    private void Start()
    {
        UIEventListener.Get(gameObject).onClick = OnClickAds;
    }

    // Update is called once per frame
    private void Update()
    {
        bool nIsReady = AdsProxy.Inst.IsVideoReady();
        resLabel.text = "V: " + nIsReady + " R: " + result;
    }

    private void OnClickAds(GameObject obj)
    {
        AdsProxy.Inst.PlayVideo(OnAfterFunc);
    }

    private void OnAfterFunc(int ret)
    {
        result = ret;
    }
}
