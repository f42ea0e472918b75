/*
 * Points the saver at a file in the app's persistent data folder and allocates a buffer exactly as
 * large as the profile's serialized layout.
 */
using UnityEngine;

public class GunAppMoneySaver : AbstractSaver
{
    #region override methods
    private void InitFilePath()
    {
        strFilePath = Application.persistentDataPath + "/mgun.dat";
    }

    public static int GetBinSize()
    {
        return GunAppMoneyData.GetBinSize();
    }

    private void InitBins()
    {
        int c = GetBinSize();
        binCount = c;
        bins = new byte[c];
    }

    public override void OnInit()
    {
        InitFilePath();
        InitBins();
    }

    public override void OnRelease()
    {
        
    }

    #endregion
}
