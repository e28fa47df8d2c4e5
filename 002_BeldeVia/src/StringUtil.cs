using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Display strings by id, read once from the "id=text" lines of Resources/Config/String.
/// </summary>
public class StringUtil
{
    private Dictionary<string, string> m_dicString;

    public string GetString(int id)
    {
        if (m_dicString == null)
        {
            m_dicString = UnityUtil.ParsingKV((Resources.Load("Config/String") as TextAsset).text);
        }
        string str;
        return m_dicString.TryGetValue(id.ToString(), out str) ? str : string.Empty;
    }
}
