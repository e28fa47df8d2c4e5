using BeldeVia.Data;
using BeldeVia.Utils;

/// <summary>
/// A fish kind: its name string id, stars and the asset folder and model it is loaded from.
/// </summary>
public class LCfgFishData : LCfgData
{
    private int nNameId;
    private int nStar;
    private string strFishPath;
    private string strFishModel;
    private string strName;
    public string Name { get { return strName; } }
    public int Star { get { return nStar; } }
    public string FishPath { get { return strFishPath; } }
    public string FishModel { get { return strFishModel; } }

    public override void ResolveData(LByteArray bArr)
    {
        nId = bArr.ReadInt();
        nNameId = bArr.ReadInt();
        nStar = bArr.ReadInt();
        strFishPath = bArr.ReadString();
        strFishModel = bArr.ReadString();
    }

    public override void ReLoadStringData()
    {
        strName = mTranslate(nNameId);
    }
}
