using UnityEngine;

public class ActorBodyCtrl : MonoBehaviour
{
    /// <summary>
    /// Shows the body again, as ActorGunCtrl does for the gun.
    /// </summary>
    public void OnInitSetting()
    {
        this.gameObject.SetActive(true);
    }
}
