/*
 * Holds the last sign-in date and a continuous sign-in count, plus 27 reserved words, and converts
 * them to and from a byte array at a given offset. Serialize and DeSerialize walk the fields in
 * the same order, so the layout stays in step only while both loops match, and GetBinSize gives
 * the byte count the saver allocates. Every change made through ChangeSignIn goes through the
 * AppSignInMgr singleton to be marked and saved at once.
 */
using System;
using UnityEngine;

public class AppSignInData
{
	private	const	int	cReserveCount = 27;
	private	uint	_signInYear = 0;
	private	uint	_signInMonth = 0;
	private	uint	_signInDay = 0;
	private	uint	_continuousSingIn = 0;
	private	uint[]	_reserves = new uint[cReserveCount];

	public uint		signInYear	{ get{return _signInYear;}	}
	public uint		signInMonth { get{return _signInMonth;} }
	public uint		signInDay	{ get{return _signInDay;}	}
	public uint		continuousSingIn { get{return _continuousSingIn;}	}

	static public int	GetBinSize()
	{
		// Four date and count fields plus the reserves, four bytes each: 4 * (4 + 27) = 124.
		return 4 * (4 + cReserveCount);
	}

	public void	OnInit()
	{
	}
	public void	OnRelease()
	{
	}
	public int	Serialize(byte[] bin , int start)
	{
		int	idx = start;
		idx = SerializeHelp.WriteInt(bin , idx , this._signInYear);
		idx = SerializeHelp.WriteInt(bin , idx , this._signInMonth);
		idx = SerializeHelp.WriteInt(bin , idx , this._signInDay);
		idx = SerializeHelp.WriteInt(bin , idx , this._continuousSingIn);
		for(int i = 0;i < cReserveCount;++i)
		{
			idx = SerializeHelp.WriteInt(bin , idx , this._reserves[i]);
		}
		return	idx;
	}
	public	int		DeSerialize(byte[] bin , int start)
	{
		int	idx = start;
		idx = SerializeHelp.ReadInt(bin , idx , out this._signInYear);
		idx = SerializeHelp.ReadInt(bin , idx , out this._signInMonth);
		idx = SerializeHelp.ReadInt(bin , idx , out this._signInDay);
		idx = SerializeHelp.ReadInt(bin , idx , out this._continuousSingIn);
		for(int i = 0;i < cReserveCount;++i)
		{
			idx = SerializeHelp.ReadInt(bin , idx , out this._reserves[i]);
		}
		return	idx;
	}

	public void	SetDefaultValue()
	{
		DateTime	now = DateTime.Now;
		_signInYear = (uint)now.Year;
		_signInMonth = (uint)now.Month;
		_signInDay = (uint)now.Day;
		_continuousSingIn = 0;
		for(int i = 0;i < cReserveCount;++i)
		{
			_reserves[i] = 0;
		}
	}
	public	void ChangeSignIn(int year , int month , int day,int continus)
	{
		_signInYear = (uint)year;
		_signInMonth = (uint)month;
		_signInDay = (uint)day;
		_continuousSingIn = (uint)continus;
		OnChanged();
	}

	private void	OnChanged()
	{
		// Marking comes first because Save returns without writing when nothing is flagged.
		AppSignInMgr.Inst.SetChanged();
		AppSignInMgr.Inst.Save();
	}
}
