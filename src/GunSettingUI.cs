/*
 * Settings panel with a back button and a music toggle whose value mirrors the music flag stored
 * in GunAppMoneyData as 1 or 0. Show pulls the stored flag into the toggle, and each toggle change
 * writes it back.
 */
using System.Collections.Generic;
using UnityEngine;

public class GunSettingUI : MonoBehaviour
{
	public GameObject	btnBack;
	public UIToggle musicToggle;

	// Use this for initialization
	void Awake ()
	{
		EventDelegate.Add(this.musicToggle.onChange,OnMusicToggleChange);
		UIEventListener.Get(btnBack).onClick = OnBtnBack;
	}

	private void OnDestroy()
	{
		EventDelegate.Remove(this.musicToggle.onChange,OnMusicToggleChange);
	}

	public void	Show()
	{
		this.gameObject.SetActive(true);
		musicToggle.value = Int_2_Bool(GunAppMoneyData.Inst.musicFlag);
	}

	void OnMusicToggleChange()
	{
		uint	flag = Bool_2_Int(musicToggle.value);
		GunAppMoneyData.Inst.SetMusicFlag(flag);
	}

	void OnBtnBack(GameObject obj)
	{
		this.gameObject.SetActive(false);
	}



	static public bool	Int_2_Bool(uint v)
	{
		// Any nonzero flag reads as on.
		if(v == 0)
		{
			return false;
		}
		return true;
	}
	static public uint	Bool_2_Int(bool v)
	{
		if(v)
		{
			return 1;
		}
		return 0;
	}
}
