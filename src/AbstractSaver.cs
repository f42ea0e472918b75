/*
 * Holds one byte buffer and moves it between memory and the file at strFilePath. Read and
 * GetWriteBuff both hand out that same array, so a caller fills or parses it in place before Write
 * stores the whole buffer.
 */
using System.IO;

public abstract class AbstractSaver
{
    protected string strFilePath;
    // 保存数据缓存
    protected byte[] bins;
    // 数据实大小
    protected int binCount;  
    public abstract void OnInit();
    public abstract void OnRelease();

    private bool ReadFromFile()
    {
        if (!File.Exists(strFilePath))
        {
            return false;
        }
        FileStream fs;
        fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
        BinaryReader br;
        br = new BinaryReader(fs);
        bool ret = _ReadFromFile(br);
        fs.Close();
        br.Close();
        return ret;
    }

    private bool _ReadFromFile(BinaryReader br)
    {
        int ret = br.Read(bins, 0, bins.Length);
        // A file shorter than the buffer counts as a failed read, so AbstractBridge falls back to
        // defaults, even though the buffer may already hold the partial bytes.
        if (ret != bins.Length)
        {
            return false;
        }
        return true;
    }

    public bool Read(out byte[] data)
    {
        data = bins;
        return ReadFromFile();
    }

    public void GetWriteBuff(out byte[] data)
    {
        data = bins;
    }

    public void Write()
    {
        FileStream fs;
        // FileMode.Create truncates any existing file, so the file ends up exactly as long as the
        // buffer.
        fs = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite);
        BinaryWriter bw;
        bw = new BinaryWriter(fs);
        bw.Write(bins);
        bw.Close();
        fs.Close();
    }

    public void RemoveFile()
    {
        File.Delete(strFilePath);
    }  
}
