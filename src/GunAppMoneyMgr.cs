/*
 * Loads the profile from disk at start and writes it back only when it has changed. OnInit
 * publishes the instance, creates the data and the saver, and loads. Data setters call SetChanged,
 * and DoSave serializes into the saver's buffer and writes the file.
 */
using UnityEngine;

public class GunAppMoneyMgr 
{
    public GunAppMoneySaver saver;
    public GunAppMoneyData data;

    private bool _isChanged;
    private static GunAppMoneyMgr _inst = null;
    public static GunAppMoneyMgr Inst
    {
        get
        {
            return _inst;
        }
    }

    public void SetChanged()
    {
        _isChanged = true;
    }

    #region override methods

    public  void OnInit()
    {
        _inst = this;

        data = new GunAppMoneyData();
        data.OnInit();

        saver = new GunAppMoneySaver();
        saver.OnInit();

        _isChanged = false;
        LoadData();
    }

    public  void OnRelease()
    {
        _inst = null;
        saver.OnRelease();
        data.OnRelease();
    }

    #endregion


    public void DoSave()
    {
        if (!_isChanged)
        {
            return;
        }

        // The flag is cleared before writing, so a change made afterward marks the data dirty
        // again.
        _isChanged = false;
        DoSaveFile();       
    }


    private void DoSaveFile()
    {
        byte[] bin;
        saver.GetWriteBuff(out bin);
        data.Serialize(bin);
        saver.Write();
    }

    private bool LoadData()
    {
        byte[] bin;
        bool retVal = saver.Read(out bin);
        if (retVal)
        {           
            data.DeSerialize(bin);
            retVal = data.IsDataValid();
        }

        // A failed read or invalid data falls back to the defaults and marks them dirty, so the
        // next DoSave writes the file.
        if (retVal == false)
        {           
            data.SetDefaultValue();
            this.SetChanged();
        }
        
        return retVal;
    }
}
