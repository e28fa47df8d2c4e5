/*
 * Static helpers for Unity objects and plain data: hierarchy searches and layer changes, clamped
 * ratios, date formatting and parsing, file checks and writes, key=value and Base64 parsing, and
 * an in-place shuffle. Several of them return a fallback instead of throwing on bad input: an
 * empty string, DefaultDate, 1, or false. The methods stand alone except where one forwards to an
 * overload or to a formatter.
 */
using System.Text;
using System.Collections.Generic;
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class UnityUtil
{
    public static DateTime DefaultDate
    {
        // Fallback for SafeDateParse; DefaultDateStr is the same day in yyyy-MM-dd form.
        get
        {
            return new DateTime(2012, 1, 1);
        }
    }

    public static string DefaultDateStr
    {
        get
        {
            return "2012-01-01";
        }
    }

    public static void AddList<T>(List<T> list, T t)
    {
        list.Add(t);
    }

    public static void AddList<T>(List<T> list, T[] arr)
    {
        foreach (T item in arr)
        {
            list.Add(item);
        }
    }

    public static void CheckRenderCamera(MonoBehaviour obj, Camera cam)
    {
    }

    public static void CreateFile(string fname)
    {
        try
        {
            // Creates an empty file under persistentDataPath, or truncates one already there; any
            // error is ignored.
            new StreamWriter(Application.persistentDataPath + "/" + fname).Close();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Searches depth-first over children only, not go itself. The first object with a matching
    /// name ends the search, so if that object lacks a T component, nothing is returned even when a
    /// deeper match has one.
    /// </summary>
    public static T FindRecursively<T>(GameObject go, string name) where T: Component
    {
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject gameObject = go.transform.GetChild(i).gameObject;
            if (gameObject.name == name)
            {
                return gameObject.GetComponent<T>();
            }
            T found = FindRecursively<T>(gameObject, name);
            if (found != null)
            {
                return found;
            }
        }
        return default(T);
    }

    public static bool GetChild(Transform tmObj, string strObjName, out Transform tmOut)
    {
        // Unlike FindRecursively, the starting transform itself is checked first.
        if (tmObj.name == strObjName)
        {
            tmOut = tmObj;
            return true;
        }
        foreach (Transform transform in tmObj)
        {
            if (GetChild(transform, strObjName, out tmOut))
            {
                return true;
            }
        }
        tmOut = null;
        return false;
    }

    public static string GetDate8Now()
    {
        // Local time in yyyy-MM-dd HH:mm:ss form.
        return SafeDateFull(DateTime.Now);
    }

    public static string GetTime8Now()
    {
        // Local time in MM-dd-HH:mm form, with no year or seconds.
        return SafeTimeFull(DateTime.Now);
    }

    public static string GetFieldSafe(JSONObject p, string name)
    {
        JSONObject field = p.GetField(name);
        if (field == null)
        {
            return string.Empty;
        }
        string str = field.str;
        if (str == null)
        {
            return string.Empty;
        }
        return str;
    }

    public static DateTime GetLeftTimeDate(int left_time)
    {
        // Moves back by left_time seconds, so 90 gives a time one and a half minutes ago; a
        // negative value moves forward.
        return DateTime.Now.AddSeconds(-left_time);
    }

    public static DateTime GetLeftTimeDate(int left_time, DateTime date)
    {
        return date.AddSeconds(-left_time);
    }

    public static string GetLeftTimeDateStr(int left_time)
    {
        return DateTime.Now.AddSeconds(-left_time).ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string GetLeftTimeDateStr(int left_time, DateTime date)
    {
        return date.AddSeconds(-left_time).ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static float GetRatio(float r, float min, float max)
    {
        // Linear position of r between min and max, clamped to 0..1: r of 15 in 10..20 gives 0.5,
        // and r of 25 gives 1. If min equals max, the division gives an infinity that the clamps
        // turn into 0 or 1. If r also equals them, the result is NaN, which passes both checks.
        float ratio = (r - min) / (max - min);
        if (ratio < 0f)
        {
            ratio = 0f;
        }
        if (ratio > 1f)
        {
            ratio = 1f;
        }
        return ratio;
    }

    public static float GetRatioInt(int cur, int max)
    {
        // A zero max logs an error and counts as full (1) instead of dividing. Otherwise 3 of 4
        // gives 0.75, and 5 of 4 is clamped to 1.
        if (max == 0)
        {
            Debug.LogError("GetRatioInt: max == 0");
            return 1f;
        }
        float ratio = (float)cur / max;
        if (ratio > 1f)
        {
            ratio = 1f;
        }
        if (ratio < 0f)
        {
            ratio = 0f;
        }
        return ratio;
    }

    public static void GetResolutionWorldSpace(Camera camera, out Vector2 vSize)
    {
        // orthographicSize is half the view height, so a size of 5 with an aspect of 1.5 gives 10
        // high by 15 wide.
        float height = camera.orthographicSize * 2f;
        vSize.x = height * camera.aspect;
        vSize.y = height;
    }

    public static string HexToString(byte[] buf, int size)
    {
        // size is capped at the buffer length. Two bytes 1 and 255 give [2] = { 0x01, 0xff,  };
        // with a trailing comma and two spaces before the brace.
        if (buf.Length < size)
        {
            size = buf.Length;
        }
        string str = string.Format("[{0}] = ", size) + "{ ";
        for (int i = 0; i < size; i++)
        {
            str = str + string.Format("0x{0:x2}, ", buf[i]);
        }
        return (str + " };");
    }

    public static bool IsExistsFile(string path)
    {
        try
        {
            // Existence here means the file can be opened for reading, so a file that exists but
            // cannot be opened also yields false. The path is used as given, unlike CreateFile.
            new StreamReader(path).Close();
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public static bool IsExistsStamp(Transform tm)
    {
        // Only direct children are checked, not deeper descendants.
        for (int i = 0; i < tm.childCount; i++)
        {
            if (tm.GetChild(i).gameObject.layer == 13)
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsPointInside(Vector3 vPos, Vector2 vMin, Vector2 vMax)
    {
        // Edges count as inside; z is ignored.
        if (vPos.x < vMin.x)
        {
            return false;
        }
        if (vPos.x > vMax.x)
        {
            return false;
        }
        if (vPos.y < vMin.y)
        {
            return false;
        }
        if (vPos.y > vMax.y)
        {
            return false;
        }
        return true;
    }

    public static GameObject LoadQuestMark(Transform tmParent, Vector3 vPos)
    {
        UnityEngine.Object original = Resources.Load("UI/Common/QuestMark");
        if (original == null)
        {
            Debug.LogError("QuestMark load error!");
        }
        GameObject questMark = UnityEngine.Object.Instantiate(original) as GameObject;
        Transform transform = questMark.transform;
        // Parenting keeps the world position, so scale and local position are set afterwards to
        // place the mark in the parent's space.
        transform.parent = tmParent;
        transform.localScale = Vector3.one;
        transform.localPosition = vPos;
        return questMark;
    }

    public static Dictionary<string, string> ParsingKV(string script)
    {
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        foreach (string str in script.Split('\n'))
        {
            // The key is the text before the first =, and the value is everything after it, so
            // a=b=c gives key a and value b=c. Lines without = or starting with it are skipped,
            // and later duplicates overwrite earlier ones. Nothing is trimmed, so a \r from CRLF
            // text stays at the end of values.
            int index = str.IndexOf('=');
            if (index > 0)
            {
                string key = str.Substring(0, index);
                string value = str.Substring(index + 1);
                dictionary[key] = value;
            }
        }
        return dictionary;
    }

    public static void ResizeIcon(Image sr)
    {
    }

    public static void ResizeIcon(GameObject go)
    {
        if (go != null)
        {
            ResizeIcon(go.GetComponent<Image>());
        }
    }

    public static string SafeBase64ToString(string s)
    {
        if (s == null)
        {
            return string.Empty;
        }
        // Invalid base64 gives an empty string as null does.
        byte[] bytes = null;
        try
        {
            bytes = Convert.FromBase64String(s);
        }
        catch (FormatException)
        {
        }
        if (bytes == null)
        {
            return string.Empty;
        }
        return Encoding.UTF8.GetString(bytes);
    }

    public static string SafeDate8(DateTime d)
    {
        return d.ToString("yyyyMMdd");
    }

    public static string SafeDate8Seprate(DateTime d)
    {
        // In .NET custom formats, / and : stand for the culture's date and time separators, so the
        // output of these formatters can differ by locale.
        return d.ToString("yyyy/MM/dd");
    }

    public static string SafeDateFull(DateTime d)
    {
        return d.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string SafeTimeFull(DateTime d)
    {
        return d.ToString("MM-dd-HH:mm");
    }

    public static DateTime SafeDateParse(string str)
    {
        DateTime time;
        // Parsed with the current culture; anything unparsable, null included, gives DefaultDate.
        if (DateTime.TryParse(str, out time))
        {
            return time;
        }
        return DefaultDate;
    }

    public static string SafeDateStr(DateTime d)
    {
        return d.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public static string SafeSubstring(string s, int start, int len)
    {
        if (s == null)
        {
            return string.Empty;
        }
        if (start >= s.Length)
        {
            return string.Empty;
        }
        // len is cut to what remains: abcdef from 4 with len 10 gives ef. A negative start or len
        // still reaches Substring, which throws.
        if ((start + len) >= s.Length)
        {
            len = s.Length - start;
        }
        return s.Substring(start, len);
    }

    public static bool SaveBytes(byte[] data, string path)
    {
        try
        {
            // FileMode.Create truncates an existing file. An exception after opening still closes
            // the stream.
            using FileStream stream = new FileStream(path, FileMode.Create);
            stream.Seek(0L, SeekOrigin.Begin);
            stream.Write(data, 0, data.Length);
            stream.Close();
            return true;
        }
        catch (Exception exception)
        {
            // Any exception, for example a missing directory, is logged and turned into false.
            Debug.LogError("SaveBytes fail: " + exception.Message);
            return false;
        }
    }

    public static void SetButtonScript(MonoBehaviour o)
    {
    }

    public static void SetCameraRecursively(Transform tmObj, Camera camObj)
    {
    }

    public static void SetFullHeight(Image btn)
    {
    }

    public static void SetFullSize(Image img)
    {
        SetFullSizeMore(img, 1f);
    }

    public static void SetFullSizeMore(Image img, float more)
    {
    }

    public static bool SetFullSizeRatio(Image sprite)
    {
        return SetFullSizeRatio(sprite, null);
    }

    public static bool SetFullSizeRatio(Image sprite, GameObject panel)
    {
        return true;
    }

    public static void SetFullWidth(Image btn)
    {
    }

    public static void SetHalfImageToBar(Image img)
    {
    }

    public static void SetLayerRecursively(GameObject o, int nLayer)
    {
        // Both overloads forward to the Transform version, which sets the object first and then
        // each child, covering the whole subtree.
        SetLayerRecursively(o.transform, nLayer);
    }

    public static void SetLayerRecursively(MonoBehaviour mono, int nLayer)
    {
        SetLayerRecursively(mono.transform, nLayer);
    }

    public static void SetLayerRecursively(Transform tmObj, int nLayer)
    {
        tmObj.gameObject.layer = nLayer;
        int childCount = tmObj.childCount;
        for (int i = 0; i < childCount; i++)
        {
            SetLayerRecursively(tmObj.GetChild(i), nLayer);
        }
    }

    public static float SetLimitValue(float r, float delay, float max)
    {
        // Before delay the result is 0. After it, the time past delay is measured in units of max
        // and capped at 1: r of 3, delay 1 and max 4 give 0.5.
        if (delay > r)
        {
            return 0f;
        }
        float value = (r - delay) / max;
        if (value > 1f)
        {
            return 1f;
        }
        return value;
    }

    public static void SetMirrorUpDown(Image img)
    {
    }

    public static void SetPosition(LUIButton btn, uint anchor)
    {
    }

    public static void SetPosition(Camera cam, Transform tm, uint anchor)
    {
        SetPosition(cam, tm, anchor, 0f, 0f);
    }

    public static void SetPosition(LUIButton btn, uint anchor, float x, float y)
    {
    }

    public static void SetPosition(Camera cam, Transform tm, uint anchor, float x, float y)
    {
    }

    public static void SetQuarterImageToCircle(Image img)
    {
    }

    public static void SetRenderCamera(MonoBehaviour mono)
    {
    }

    public static void SetRenderCamera(Camera camera, MonoBehaviour mono)
    {
    }

    public static void SetTextMeshColor(TextMesh text, Color c)
    {
        if (text != null)
        {
            // Renderer.material gives this renderer its own material instance, so only this text
            // changes color.
            text.renderer.material.color = c;
        }
    }

    public static void Shuffle<T>(T[] arr)
    {
        for (int i = 0; i < arr.Length; i++)
        {
            T temp = arr[i];
            if ((i + 1) < arr.Length)
            {
                // Random.Range with ints excludes the upper bound, so the partner is always a
                // later index; with two or more items, no element stays in its starting slot.
                int index = UnityEngine.Random.Range(i + 1, arr.Length);
                arr[i] = arr[index];
                arr[index] = temp;
            }
        }
    }
}
