using System.Collections.Generic;
using UnityEngine;
using BeldeVia.Data;
using BeldeVia.Utils;

/// <summary>
/// Holds the player's models and the config tables, each table read from Resources/Config on first use.
/// </summary>
public class LDataManager
{
    private Dictionary<string, Dictionary<int, LCfgData>> mDicCfg = new Dictionary<string, Dictionary<int, LCfgData>>();

    public UserModel UserMod { get; } = new UserModel();
    public EquipModel EquipMod { get; } = new EquipModel();

    /// <summary>
    /// The record of the table with that id, null when the table has none.
    /// </summary>
    public T GetCfgDataElement<T>(string cfgName, int id) where T : LCfgData, new()
    {
        Dictionary<int, LCfgData> dicData;
        if (!mDicCfg.TryGetValue(cfgName, out dicData))
        {
            dicData = new Dictionary<int, LCfgData>();
            LByteArray bArr = new LByteArray((Resources.Load("Config/" + cfgName) as TextAsset).bytes);
            int count = bArr.ReadInt();
            for (int i = 0; i < count; i++)
            {
                T data = new T();
                data.ResolveData(bArr);
                data.RegisterTranslateEvent(Singleton<StringUtil>.Instance.GetString);
                data.ReLoadStringData();
                dicData[data.Id] = data;
            }
            mDicCfg[cfgName] = dicData;
        }
        LCfgData cfg;
        dicData.TryGetValue(id, out cfg);
        return cfg as T;
    }
}
