/*
 * Holds the saved player profile: money, best score, level, chosen gun and skin, the sound and
 * music flags, and one ownership byte per gun and skin slot. Setters store the value, mark the
 * money manager dirty so the next save writes it, and raise the matching change event where one
 * exists. Serialize and DeSerialize walk the same fixed order, and GetBinSize sizes the save
 * buffer from that layout. Any new field must therefore be added to all three.
 */
using UnityEngine;

public class GunAppMoneyData : AbstractData
{
    public static GunAppMoneyData _inst = null;
    public static GunAppMoneyData Inst
    {
        get
        {
            return _inst;
        }
    }

    public const int cMaxGunCount = 64;
    public const int cMaxSkinCount = 32;

    uint _money;
    uint _bestScore;
    uint _level;
    public uint _currGun;
    public uint _currSkin;
    public uint _soundFlag;
    public uint _musicFlag;
    /// <summary>
    /// A nonzero byte means owned; indices run from 0 to cMaxGunCount minus 1.
    /// </summary>
    public byte[] gunOwns = new byte[cMaxGunCount];    
    public byte[] skinOwns = new byte[cMaxSkinCount];


    public uint money
    {
        get
        {
            return _money;
        }
    }

    public uint bestScore
    {
        get
        {
            return _bestScore;
        }
    }

    public uint level
    {
        get
        {
            return _level;
        }
    }

    public uint currGun
    {
        get
        {
            return _currGun;
        }
    }

    public uint currSkin
    {
        get
        {
            return _currSkin;
        }
    }

    public uint soundFlag
    {
        get
        {
            return _soundFlag;
        }
    }

    public uint musicFlag
    {
        get
        {
            return _musicFlag;
        }
    }

    /// <summary>
    /// Ids at or above the slot count are reported as not owned.
    /// </summary>
    public  bool HasGunId(int gunId)
    {
        if (gunId >= cMaxGunCount)
        {
            return false;
        }

        if (gunOwns[gunId] > 0)
            return true;

        return false;
    }

    public bool HasSkinId(int id)
    {
        if (id >= cMaxSkinCount)
        {
            return false;
        }

        if (skinOwns[id] > 0)
            return true;

        return false;
    }

    /// <summary>
    /// Passing the current value is ignored, so no event fires and nothing is marked dirty.
    /// </summary>
    public void SetMusicFlag(uint flag)
    {
        if (flag == _musicFlag)
        {
            return;
        }

        _musicFlag = flag;

        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgMusicChange, null);
        GunAppMoneyMgr.Inst.SetChanged();
    }

    public void AquireSkin(int skin)
    {
        skinOwns[skin] = 1;

        GunAppMoneyMgr.Inst.SetChanged();
    }

    public void AquireGun(int gunId)
    {
        gunOwns[gunId] = 1;
        GunAppMoneyMgr.Inst.SetChanged();
    }


    /// <summary>
    /// Counts four bytes for each of the seven header values plus one byte per gun and skin slot:
    /// 28 + 64 + 32 = 124.
    /// </summary>
    public static  int GetBinSize()
    {
        return 7*4 + cMaxGunCount + cMaxSkinCount;
    }


    #region override methods

    public override void OnInit()
    {
        _inst = this;
    }

    public override void OnRelease()
    {
        _inst = null;
    }

    public virtual bool IsDataValid()
    {
        return true;
    }


    public void SetCurrentSkin(uint v)
    {
        _currSkin = v;
        GunAppMoneyMgr.Inst.SetChanged();

        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgGameSkinChange, null);
    }

    public void SetCurrentGun(uint v)
    {
        _currGun = v;
        GunAppMoneyMgr.Inst.SetChanged();
        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgGameGunChange, null);
    }

    public void SetBestScore(uint v)
    {
        _bestScore = v;
        GunAppMoneyMgr.Inst.SetChanged();
    }

    public void SetLevel(uint v)
    {
        _level = v;
        GunAppMoneyMgr.Inst.SetChanged();
    }

    public void SetMoney(uint v)
    {
        _money = v;
        GunAppMoneyMgr.Inst.SetChanged();

        GunEventMgr.Inst.mEventOp.TriggerEvent(GunEventMgr.msgGameMoneyChange, null);
    }
        

    /// <summary>
    /// Writes from offset 0 and returns the number of bytes used; the order of the writes here
    /// defines the file format.
    /// </summary>
    public override int Serialize(byte[] bin)
    {
        int offset = 0;
        offset = SerializeHelp.WriteInt(bin, offset, _money);
        offset = SerializeHelp.WriteInt(bin, offset, _bestScore);
        offset = SerializeHelp.WriteInt(bin, offset, _level);
        offset = SerializeHelp.WriteInt(bin, offset, _currGun);
        offset = SerializeHelp.WriteInt(bin, offset, _currSkin);
        offset = SerializeHelp.WriteInt(bin, offset, _soundFlag);
        offset = SerializeHelp.WriteInt(bin, offset, _musicFlag);

        for (int i = 0; i < cMaxGunCount; i++)
        {
            offset = SerializeHelp.WriteByte(bin, offset, gunOwns[i]);
        }

        for (int i = 0; i < cMaxSkinCount; i++)
        {
            offset = SerializeHelp.WriteByte(bin, offset, skinOwns[i]);
        }
     

        return offset;
    }

    /// <summary>
    /// Must read in exactly the order Serialize writes. Loading bypasses the setters, so it raises
    /// no events and marks nothing dirty.
    /// </summary>
    public override int DeSerialize(byte[] bin)
    {
        int offset = 0;

        offset = SerializeHelp.ReadInt(bin, offset, out _money);
        offset = SerializeHelp.ReadInt(bin, offset, out _bestScore);
        offset = SerializeHelp.ReadInt(bin, offset, out _level);
        offset = SerializeHelp.ReadInt(bin, offset, out _currGun);
        offset = SerializeHelp.ReadInt(bin, offset, out _currSkin);
        offset = SerializeHelp.ReadInt(bin, offset, out _soundFlag);
        offset = SerializeHelp.ReadInt(bin, offset, out _musicFlag);

        for (int i = 0; i < cMaxGunCount; i++)
        {
            offset = SerializeHelp.ReadByte(bin, offset, out gunOwns[i]);
        }

        for (int i = 0; i < cMaxSkinCount; i++)
        {
            offset = SerializeHelp.ReadByte(bin, offset, out skinOwns[i]);
        }
        return offset;        
    }

    /// <summary>
    /// Sets up a fresh profile: gun 1 and skin 0 are owned and selected, sound and music are on,
    /// and the level is 1.
    /// </summary>
    public override void SetDefaultValue()
    {
        _money = 285;
        _bestScore = 0;
        _level = 1;
        _currGun = 1;
        _currSkin = 0 ;
        _soundFlag = 1;
        _musicFlag = 1;


        for (int i = 0; i < cMaxGunCount; i++)
        {
            if (i == 1)
            {
                gunOwns[i] = 1;
            }
            else
            {
                gunOwns[i] = 0;
            }
        }

        for (int i = 0; i < cMaxSkinCount; i++)
        {
            if (i==0)
            {
                skinOwns[i] = 1;
            }
            else
            {
                skinOwns[i] = 0;
            }
        }     
               
    }

    public override bool DoCheck()
    {
        return true;
    }

    #endregion
}
