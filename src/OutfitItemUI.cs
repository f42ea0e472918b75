/*
 * One skin slot in the outfit zone, which shows a disabled, enabled or selected look and reports
 * clicks to its zone by index, but only for skins the player owns. The last applied state is
 * cached, so repeated calls with the same state do nothing.
 */
using UnityEngine;

public class OutfitItemUI : MonoBehaviour
{
	public enum OState
	{
		Nothing,
		Disabel,
		Enable,
		Sele,
	}

	public int	skinId;
	public UISprite	frameSprite;
	public UISprite selectSprite;
	public UISprite maskSprite;
	public Color	colorDisable;
	public Color	colorEnable;

	[HideInInspector]
	public int	index;
	[HideInInspector]
	public OutfitZoneUI		zone;

	private OState	state;

	public bool HasIt()
	{
		return GunAppMoneyData.Inst.HasSkinId(skinId);
	}

    void Start()
    {
		UIEventListener.Get(this.gameObject).onClick = OnBtnClickIt;
    }

	public void	OnShowInit()
	{
		// Resetting to Nothing makes the next SetDisplayState apply its sprites, even when the
		// state matches the one from the previous showing.
		state = OState.Nothing;
	}

	void OnBtnClickIt(GameObject obj)
	{
		if(!HasIt())
		{
			return;
		}

		zone.OnSelectItem(index);
	}

	public void SetDisplayState(OState st)
	{
		if(state == st)
		{
			return;
		}

		state = st;
		if(state == OState.Disabel)
		{
			maskSprite.gameObject.SetActive(true);
			selectSprite.gameObject.SetActive(false);
			frameSprite.gameObject.SetActive(true);
			frameSprite.color = colorDisable;
		}
		else if(state == OState.Enable)
		{
			maskSprite.gameObject.SetActive(false);
			selectSprite.gameObject.SetActive(false);
			frameSprite.gameObject.SetActive(true);
			frameSprite.color = colorEnable;
		}
		else
		{
			maskSprite.gameObject.SetActive(false);
			selectSprite.gameObject.SetActive(true);
			selectSprite.color = colorEnable;
			frameSprite.gameObject.SetActive(false);
		}
	}
}
