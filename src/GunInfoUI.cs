/*
 * Popup with one gun's picture, name, damage and bullet count, read from the damage table by gun
 * id.
 */
using UnityEngine;

public class GunInfoUI : MonoBehaviour {
    public GameObject btnClose;
    public UISprite gunSprite;
    public UILabel gunNameLabel;
    public UILabel gunDamageLabel;
    public UILabel gunBulletLabel;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(btnClose).onClick = OnBtnClose;
    }
	public void ShowGunInfo(int gunId){
        gameObject.SetActive(true);
        // The sprite name is built from the id, so an atlas entry "gun_<id>" must exist for
        // GetAtlasSprite to return data.
        gunSprite.spriteName = "gun_" + gunId.ToString();
        var spriteData = gunSprite.GetAtlasSprite();
        // The picture is fixed at 260 high and keeps its atlas aspect ratio. Example: a 400x200
        // sprite has ratio 2 and is drawn 520x260. The width is cut to an integer.
        float ratio = 1.0f * spriteData.width / spriteData.height;
        float height = 260;
        float width = 260 * ratio;
        gunSprite.width = (int)width;
        gunSprite.height = (int)height;

        gunNameLabel.text = GunDataMgr.Inst.gunDamageMgr.GetGunName(gunId);
        gunDamageLabel.text = GunDataMgr.Inst.gunDamageMgr.GetGunDamage(gunId).ToString();
        gunBulletLabel.text = GunDataMgr.Inst.gunDamageMgr.GetGunBulletCount(gunId).ToString();
    }
    void OnBtnClose(GameObject obj){
        gameObject.SetActive(false);
    }
}
