/// <summary>
/// Saveable data model that writes to and reads from a byte buffer, sets defaults, and reports
/// through DoCheck whether it altered itself.
/// </summary>
public abstract class AbstractData
{
    public abstract void OnInit();
    public abstract void OnRelease();

    //根据数据返回bin长度
    public abstract int Serialize(byte[] bin);//序列化一个数据结构到bin里面
    public abstract int DeSerialize(byte[] bin);//反序列化bin到数据结构

    public abstract void SetDefaultValue();
    public abstract bool DoCheck();
}
