using System;
using UnityEngine;

/// <summary>
/// Loads a fish model by fish id through its FishData record.
/// </summary>
public class CreateFish
{
    public static readonly CreateFish Instance = new CreateFish();

    public void LoadFish(string strFishID, Action<GameObject> callback)
    {
        LCfgFishData data = Singleton<LDataManager>.Instance.GetCfgDataElement<LCfgFishData>("FishData", int.Parse(strFishID));
        Singleton<LAssetManager>.Instance.LoadAsset("fish", data.FishPath, new BeldeVia.Common.LEventGo(callback), data.FishModel);
    }
}
