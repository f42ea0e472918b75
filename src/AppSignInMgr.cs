/*
 * Owns one sign-in data object and its saver, loads the stored bytes on OnInit and writes them
 * back on Save only after something has flagged a change. The static instance is published last in
 * OnInit, so Inst stays null until loading finishes.
 */
using UnityEngine;

public class AppSignInMgr
{
	static AppSignInMgr _inst = null;

	public AppSignInData	data = null;
	private	AppSignInSaver	saver = null;
	private	bool			_isChanged = false;

	static public AppSignInMgr Inst
	{
		get { return _inst; }
	}

	public	void	SetChanged()
	{
		_isChanged = true;
	}

	void	LoadData()
	{
		byte[]	bin;
		int	start;
		bool ret = saver.Read(out bin , out start);
		if(ret)
		{
			data.DeSerialize(bin , start);
		}
		else
		{
			data.SetDefaultValue();
			// Flagged so that the defaults reach disk on the next Save.
			SetChanged();
		}
	}

	public void OnInit()
	{
		_isChanged = false;
		data = new AppSignInData();
		data.OnInit();
		saver = new AppSignInSaver();
		saver.OnInit();
		LoadData();

		_inst = this;
	}
	public void OnRelease()
	{
		saver.OnRelease();
		data.OnRelease();
		_inst = null;
	}
	public	void	Save()
	{
		if(!_isChanged)
		{
			return;
		}
		DoSaveFile();
		_isChanged = false;
	}

	private void	DoSaveFile()
	{
		byte[]	bin;
		int	start;
		saver.GetWriteBuff(out bin , out start);
		data.Serialize(bin , start);
		saver.Write();
	}

}
