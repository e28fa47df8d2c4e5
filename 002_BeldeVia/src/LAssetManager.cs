using UnityEngine;
using BeldeVia.Common;

public class LAssetManager
{
    /// <summary>
    /// Hands a copy of the asset bundle/path/assetName to the callback; a missing asset is only logged.
    /// </summary>
    public void LoadAsset(string bundle, string path, LEventGo callback, string assetName)
    {
        GameObject asset = Resources.Load(bundle + "/" + path + "/" + assetName) as GameObject;
        if (asset == null)
        {
            Debug.LogError("LoadAsset failed: " + bundle + "/" + path + "/" + assetName);
            return;
        }
        callback(Object.Instantiate(asset) as GameObject);
    }
}
