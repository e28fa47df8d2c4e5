/*
 * Copies a fish's animation clips into a differently rigged fish by going through text files,
 * using editor-only curve APIs. AddFishAnimation first renames every transform under the read fish
 * and records each old-to-new name in m_DicBoneName. For each clip it then writes the write fish's
 * curves to a file, turning bone paths into the new names and property names into indices. It
 * reads that file straight back into a new clip on the read fish. The renaming has to come first,
 * because GetCryptPath translates paths only through that map.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using System;
using UnityEditor;


public class FishAnimation
{
    /// <summary>
    /// Paired by index with AnimateName, so the file for "ani_swim" is added back as the clip
    /// "Swim".
    /// </summary>
    public static string[] AnimateFileName = new string[] { "ani_swim", "ani_jump", "ani_splash", "ani_scamper", "ani_jump_high" };
    public static string[] AnimateName = new string[] { "Swim", "Jump", "Splash", "Scamp" };

    private GameObject m_objReadFish;
    private GameObject m_objWriteFish;
    private string m_strFishID;
    /// <summary>
    /// Maps each original bone name to its new name and keeps the first mapping when a name
    /// repeats. It is cleared at the start of each AddFishAnimation call.
    /// </summary>
    private Dictionary<string, string> m_DicBoneName = new Dictionary<string, string>();
    /// <summary>
    /// When true, WriteAnimateToFile writes nothing, and the read step uses whatever files are
    /// already on disk.
    /// </summary>
    private bool m_bSimple;
    /// <summary>
    /// Setting the source object here lets AddFishAnimation skip loading one.
    /// </summary>
    public void SetWriteFish(GameObject objWriteFish)
    {
        m_objWriteFish = objWriteFish;
    }
    /// <summary>
    /// Animate
    /// </summary>
    public void AddFishAnimation(string strID, GameObject objReadFish, Action<GameObject> CallBack)
    {

        // Clears the map so bone names from a previously processed fish cannot change this fish's
        // paths.
        m_DicBoneName.Clear();
        m_strFishID = strID;
        m_objReadFish = objReadFish;
        if (m_objWriteFish == null)
        {
            // With no write fish set, one is loaded and kept for later calls. The caller's
            // callback gets it before the export runs.
            CreateFish.Instance.LoadFish(m_strFishID, delegate(GameObject objFish)
            {
                m_objWriteFish = objFish;
                if (CallBack != null)
                    CallBack(objFish);
                AddFishAnimation();
            });
        }
        else
        {
            AddFishAnimation();
        }
    }
    /// <summary>
    /// Needs both m_objReadFish and m_objWriteFish to be set.
    /// </summary>
    public void AddFishAnimation()
    {
        ChangeBoneName(m_objReadFish.transform);
        // Loop bound is AnimateName, the shorter array, so AnimateFileName must be at least as
        // long.
        for (int i = 0; i < AnimateName.Length; i++)
        {
            WriteAnimateToFile(m_strFishID, AnimateFileName[i], m_objWriteFish);
            ReadAnimateToFile(m_strFishID, AnimateFileName[i], m_objReadFish, AnimateName[i]);
        }
    }
    /// <summary>
    /// Walks the hierarchy depth-first and parent-first. The counter is the map's size, so for a
    /// root named "Fish" with child "Spine", the root becomes the fish ID (size 1) and "Spine"
    /// becomes "Bone_1". A repeated original name is not added, so it does not advance the counter.
    /// </summary>
    private void ChangeBoneName(Transform tran)
    {
        string strBoneName = tran.gameObject.name;
        string strNewBoneName;
        string strMark = "Bone_" + m_DicBoneName.Count.ToString();
        if (tran.gameObject == m_objReadFish)
        {
            strNewBoneName = m_strFishID;
        }
        else
        {
            strNewBoneName = strMark;
        }
        tran.gameObject.name = strNewBoneName;
        if (!m_DicBoneName.ContainsKey(strBoneName))
        {
            m_DicBoneName.Add(strBoneName, strNewBoneName);
        }

        int iChildCount = tran.childCount;
        for (int i = 0; i < iChildCount; i++)
        {
            ChangeBoneName(tran.GetChild(i));
        }
    }
    /// <summary>
    /// Saves each curve of the clip in the format ReadAnimateToFile reads, its path in the read fish's
    /// bone names.
    /// </summary>
    public void WriteAnimateToFile(string strFishID, string strAnimateName, GameObject objFish)
    {
        if (!m_bSimple)
        {
            // The clip is looked up under its file name, for example "ani_swim", on the first
            // Animation found in the hierarchy.
            AnimationClip animationClip = objFish.GetComponentInChildren<Animation>().GetClip(strAnimateName);
            Directory.CreateDirectory(GetFileFolderPath(strFishID));
            using StreamWriter streamWriter = new StreamWriter(GetFilePath(strFishID, strAnimateName), false, Encoding.Default);
            foreach (EditorCurveBinding binding in AnimationUtility.GetCurveBindings(animationClip))
            {
                // Header line "N,<property index>,<path>", for example "N,4,Bone_1/Bone_2" for
                // m_LocalPosition.x. A property outside the known list is written with an empty
                // index.
                streamWriter.WriteLine("N," + GetCryptProperty(binding.propertyName, true) + "," + GetCryptPath(binding.path));
                foreach (Keyframe key in AnimationUtility.GetEditorCurve(animationClip, binding).keys)
                {
                    // One "time,value" line per key, such as "0.5,1.25". Tangents are not part of
                    // the format, so AddKey rebuilds them when reading.
                    streamWriter.WriteLine(key.time.ToString(CultureInfo.InvariantCulture) + "," + key.value.ToString(CultureInfo.InvariantCulture));
                }
            }
        }
    }
    /// <summary>
    /// 读取保存好的动画
    /// </summary>
    public void ReadAnimateToFile(string strFishID, string strAnimateName, GameObject objFish, string strAnimateNewName)
    {
        string strFolderPath = GetFileFolderPath(strFishID);
        // Without the fish's folder the existing clips are left as they are.
        if (! Directory.Exists(strFolderPath))
        {
          return;
        }
		Animation anim = objFish.GetComponentInChildren<Animation>();        
        // Removes any clip already stored under the file name before the rebuilt one is added
        // under its new name.
        AnimationClip oldClip = anim.GetClip(strAnimateName);
        if (oldClip != null)
        {
            anim.RemoveClip(strAnimateName);
        }
        AnimationClip animationClip = new AnimationClip();
        string filePath = GetFilePath(strFishID, strAnimateName);
        using FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
        using StreamReader streamReader = new StreamReader(fileStream, Encoding.Default);
        streamReader.BaseStream.Seek(0, SeekOrigin.Begin);
        string strline;
        string strProperty;
        string strPath;
        strline = streamReader.ReadLine();
        while (true)
        {
            // A line containing "N" starts a curve. An empty line or the end of the file ends the
            // whole clip.
            if (! string.IsNullOrEmpty(strline) && strline.Contains("N"))
            {
                GetString(strline, true, out strProperty, out strPath);
            }
            else
            {
                break;
            }
            AnimationCurve animationCurve = new AnimationCurve();
            strline = streamReader.ReadLine();
            // Key lines run until the next header, an empty line, or the end of the file.
            while (! string.IsNullOrEmpty(strline) && ! strline.Contains("N"))
            {
                string strTime;
                string strValue;
                GetString(strline, false, out strTime, out strValue);
                // Numbers are read with a dot whatever the machine's culture, as they are written.
                animationCurve.AddKey(float.Parse(strTime, CultureInfo.InvariantCulture), float.Parse(strValue, CultureInfo.InvariantCulture));
                strline = streamReader.ReadLine();
            }
            // Turns the stored index back into the property name, so "4" becomes
            // "m_LocalPosition.x".
            strProperty = GetCryptProperty(strProperty, false);
            // Every curve is bound to Transform, which matches the position, rotation and scale
            // properties in the table.
            animationClip.SetCurve(strPath, typeof(Transform), strProperty, animationCurve);
        }
        // The clip gets the display name, such as "Swim", and replaces nothing else on the
        // Animation.
        anim.AddClip(animationClip, strAnimateNewName);
        streamReader.Close();
        fileStream.Close();
    }
    /// <summary>
    /// 对属性进行置换
    /// </summary>
    /// <returns>The crypt property.</returns>
    private string GetCryptProperty(string strContent, bool bExact)
    {
        // With bExact the name becomes its index as a string, for example "m_LocalScale.x" becomes
        // "7". Otherwise the index is parsed back to the name, and a non-number or out-of-range
        // index throws.
        string[] aryStrContent = new string[] { "m_LocalRotation.x", "m_LocalRotation.y", "m_LocalRotation.z", "m_LocalRotation.w", "m_LocalPosition.x", "m_LocalPosition.y", "m_LocalPosition.z", "m_LocalScale.x", "m_LocalScale.y", "m_LocalScale.z" };
        string newCryptString = string.Empty;
        if (bExact)
        {
            for (int i = 0; i < aryStrContent.Length; ++i)
            {
                if (aryStrContent[i] == strContent)
                {
                    newCryptString = i.ToString();
                    break;
                }
            }
        }
        else
        {
            int i = int.Parse(strContent);
            newCryptString = aryStrContent[i];
        }
        return newCryptString;
    }
    private string GetCryptPath(string strPath)
    {
        string newPath = string.Empty;
        // Each segment is translated on its own. Segments with no mapping are dropped, so
        // "Spine/Extra" with only Spine mapped gives "Bone_1".
        string[] aryPath = strPath.Split('/');
        for (int i = 0; i < aryPath.Length; ++i)
        {
            string path = string.Empty;
            if (m_DicBoneName.TryGetValue(aryPath[i], out path))
            {
                newPath += path + "/";
            }
        }
        // If no segment was mapped, the untranslated path is kept.
        if (newPath == string.Empty)
        {
            newPath = strPath;
        }
        else
        {
            // Removes the trailing "/" added after the last segment.
            newPath = newPath.Substring(0, newPath.Length - 1);
        }
        return newPath;
    }
    /// <summary>
    /// For a header, skips the leading "N", so "N,4,Bone_1" gives "4" and "Bone_1". A key line
    /// "0.5,1.25" gives "0.5" and "1.25". A missing second field leaves an empty path.
    /// </summary>
    private void GetString(string strLine, bool bParent, out string strProperty, out string strPath)
    {
        string[] aryStr = strLine.Split(',');
        strProperty = string.Empty;
        strPath = string.Empty;
        int i = 0;
        if (bParent)
        {
            i++;
        }
        strProperty = aryStr[i++];
        if (i < aryStr.Length)
        {
            strPath = aryStr[i];
        }
    }
    /// <summary>
    /// The file is the fish folder plus the animation name plus ".txt".
    /// </summary>
    public string GetFilePath(string strFishID, string strAnimateName)
    {
        string strFolderPath = GetFileFolderPath(strFishID);
        string strPath = strFolderPath + strAnimateName + ".txt";
        return strPath;
    }
    public string GetFileFolderPath(string strFishID)
    {
        // The folder is fixed on drive C, one subfolder per fish ID.
        string strPath = @"c:\FishAnimation\" + strFishID + @"\";
        return strPath;
    }
}
