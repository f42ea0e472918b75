/*
 * On UI init, the label shows the stored best score after the text "BEST: ".
 */
using UnityEngine;

public class GunBestScoreUI : MonoBehaviour {

    public UILabel bestScoreLabel;

    public void OnUI_Init()
    {
        bestScoreLabel.text = "BEST: " + GunAppMoneyData.Inst.bestScore.ToString();
    }
}
