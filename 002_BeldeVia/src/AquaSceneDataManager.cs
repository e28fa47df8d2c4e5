/*
 * Parses the aquarium JSON with LitJson into two static maps keyed by aquarium id, one of fog and
 * ambient colours and one of fish lists. Init must run before either map is read, and later calls
 * return early once any effect entry exists.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// Per aquarium id: its fog and ambient colours and the fish it shows, read once from
/// Resources/Config/AquaScene.
/// </summary>
public class AquaSceneDataManager
{
    public class AquaEffect
    {
        public Color m_fogColor;
        public Color m_ambient;
    }

    public class AquaFish
    {
        public string UID;
        public string FishID;
        public FISH_TYPE FISH_TYPE;
    }

    public static Dictionary<string, AquaEffect> DicAquaEffect = new Dictionary<string, AquaEffect>();
    public static Dictionary<string, List<AquaFish>> DicAquaFish = new Dictionary<string, List<AquaFish>>();

    public static void Init()
    {
        // The effect map doubles as the loaded flag, so an asset with no aquarium ids leaves it
        // empty and every call parses the asset again.
        if (DicAquaEffect.Count > 0)
            return;

        JsonData data = JsonMapper.ToObject((Resources.Load("Config/AquaScene") as TextAsset).text);
        foreach (string strAquaId in data.Keys)
        {
            JsonData aqua = data[strAquaId];
            DicAquaEffect[strAquaId] = new AquaEffect { m_fogColor = ToColor(aqua["fogColor"]), m_ambient = ToColor(aqua["ambient"]) };

            List<AquaFish> listFish = new List<AquaFish>();
            for (int i = 0; i < aqua["fish"].Count; i++)
            {
                JsonData fish = aqua["fish"][i];
                listFish.Add(new AquaFish { UID = (string)fish["UID"], FishID = (string)fish["FishID"], FISH_TYPE = (FISH_TYPE)(int)fish["FISH_TYPE"] });
            }
            DicAquaFish[strAquaId] = listFish;
        }
    }

    /// <summary>
    /// An array [r, g, b, a] of numbers.
    /// </summary>
    private static Color ToColor(JsonData c)
    {
        // Each component is cast through double, so the colour numbers must be written as JSON
        // decimals such as 1.0, since LitJson will not cast a JSON integer to double.
        return new Color((float)(double)c[0], (float)(double)c[1], (float)(double)c[2], (float)(double)c[3]);
    }
}
