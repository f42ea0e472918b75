/*
 * Keeps one fixed-size buffer, a 4-byte header followed by the sign-in data block, and moves it
 * between memory and signin.dat in persistent data storage. Read and GetWriteBuff both hand out
 * that same buffer, with the data offset just after the header.
 */
using UnityEngine;
using System.IO;

public class AppSignInSaver
{
	const	uint	cTitleValue = 0x20255C3D;
	const	int		cHeadSize = 4;

	string	strFilePath = null;
	byte[]	bins = null;
	int	binCount = 0;

	public	void OnInit()
	{
		strFilePath = Application.persistentDataPath + "/signin.dat";
		binCount = AppSignInData.GetBinSize();
		binCount += cHeadSize;
		bins = new byte[binCount];
	}
	public void	OnRelease()
	{
	}

	bool	_ReadFromFile(BinaryReader br)
	{
		// A single Read call must fill the whole buffer, so a file shorter than the buffer counts
		// as unreadable.
		int	readCount = br.Read(bins , 0 , bins.Length);
		if(readCount != bins.Length)
		{
			return false;
		}
		return true;
	}

	bool	CheckTitle()
	{
		uint	title;
		SerializeHelp.ReadInt(bins , 0 , out title);
		if(title != cTitleValue)
		{
			return false;
		}
		return true;
	}

	bool	ReadFromFile()
	{
		if(!File.Exists(strFilePath))
		{
			return false;
		}

		FileStream fs = new FileStream(strFilePath , FileMode.Open, FileAccess.Read);
		BinaryReader br = new BinaryReader(fs);

		bool ret = _ReadFromFile(br);
		fs.Close();
		br.Close();

		if(ret)
		{
			ret = CheckTitle();
		}
		return	ret;
	}

	public bool Read(out byte[] data , out int startIdx)
	{
		data = this.bins;
		startIdx = cHeadSize;
		// The buffer is returned even when reading fails, so it may hold partial bytes, and
		// callers act on the result flag.
		return ReadFromFile();
	}
	public void GetWriteBuff(out byte[] data, out int startIdx)
	{
		data = this.bins;
		startIdx = cHeadSize;
	}

	public void	Write()
	{
		int idx = 0;
		idx = SerializeHelp.WriteInt(bins , idx , cTitleValue);

		FileStream fs = new FileStream(strFilePath , FileMode.Create , FileAccess.ReadWrite);
		BinaryWriter bw = new BinaryWriter(fs);
		bw.Write(bins);
		bw.Close();
		fs.Close();
	}


}
