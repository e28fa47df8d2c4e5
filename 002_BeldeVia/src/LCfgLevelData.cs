using BeldeVia.Data;
using BeldeVia.Utils;

/// <summary>
/// Bonuses a player level adds to the equipment.
/// </summary>
public class LCfgLevelData : LCfgData
{
    private int nAddHurtlevel;
    private int nAddLenLevel;
    public int AddHurtlevel { get { return nAddHurtlevel; } }
    public int AddLenLevel { get { return nAddLenLevel; } }

    public override void ResolveData(LByteArray bArr)
    {
        nId = bArr.ReadInt();
        nAddHurtlevel = bArr.ReadInt();
        nAddLenLevel = bArr.ReadInt();
    }
}
