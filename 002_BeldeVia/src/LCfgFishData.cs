using BeldeVia.Data;
using BeldeVia.Utils;

/// <summary>
/// A fish kind: its name string id, stars and the asset folder and model it is loaded from.
/// </summary>
public class LCfgFishData : LCfgData
{
    private int nNameId;
    private int nStar;
    private string strFishPatch;
    private string strFishMolde;
    private string strName;
    public string Name { get { return strName; } }
    public int Star { get { return nStar; } }
    public string FishPatch { get { return strFishPatch; } }
    public string FishMolde { get { return strFishMolde; } }

    public override void ResolveData(LByteArray bArr)
    {
        nId = bArr.ReadInt();
        nNameId = bArr.ReadInt();
        nStar = bArr.ReadInt();
        strFishPatch = bArr.ReadString();
        strFishMolde = bArr.ReadString();
    }

    public override void ReLoadStringData()
    {
        strName = mTranslate(nNameId);
    }
}
