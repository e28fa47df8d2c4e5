// Stand-in for the JSONObject library: a JSON node read through LitJson, with the members the scripts call.
using LitJson;

public class JSONObject
{
    private readonly JsonData m_data;

    public JSONObject(string json) : this(JsonMapper.ToObject(json))
    {
    }

    private JSONObject(JsonData data)
    {
        m_data = data;
    }

    /// <summary>
    /// The named field of an object, null when this is no object or the field is absent.
    /// </summary>
    public JSONObject GetField(string name)
    {
        if (m_data == null || !m_data.IsObject || !m_data.ContainsKey(name))
            return null;
        return new JSONObject(m_data[name]);
    }

    /// <summary>
    /// The string value, null for any other kind of value.
    /// </summary>
    public string str
    {
        get { return m_data != null && m_data.IsString ? (string)m_data : null; }
    }
}
