/// <summary>
/// Ties one data model to one saver and tracks unsaved changes. OnInit clears the flag, runs the
/// subclass's OnComponentInit, then loads, and OnRelease saves before OnComponentRelease. A failed
/// read fills defaults, and a DoCheck that reports a change marks the data dirty, so the next
/// DoSave writes it. DoSave writes nothing while no change is marked.
/// </summary>
public abstract class AbstractBridge
{
    protected AbstractData _data;
    protected AbstractSaver _saver;
    protected bool _isChanged;
    public abstract void OnComponentInit();
    public abstract void OnComponentRelease();
 
    public void SetChanged()
    {
        _isChanged = true;
    }

    public virtual void OnInit()
    {
        _isChanged = false;
        OnComponentInit();
        LoadData();
    }

    public virtual void OnRelease()
    {
        DoSave();
        OnComponentRelease();
    }

    public virtual void DoSave()
    {
        if (!_isChanged)
        {
            return;
        }
        DoSaveFile();
        _isChanged = false;               
    }

    private void DoSaveFile()
    {
        byte[] bin;
        _saver.GetWriteBuff(out bin);
        _data.Serialize(bin);
        _saver.Write();
    }

    private void LoadData()
    {
        byte[] bin;
        bool ret = _saver.Read(out bin);
        if (ret)
        {
            _data.DeSerialize(bin);
            bool changed = _data.DoCheck();
            if (changed)
            {
                SetChanged();
            }
        }
        else
        {
            _data.SetDefaultValue();
            SetChanged();
        }
    }    
}
