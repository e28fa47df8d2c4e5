/*
 * Holds one log message with its stack trace and draws both as stacked Unity GUILayout labels.
 */
using UnityEngine;

public class logdata
{
    public string output = string.Empty;
    public string stack = string.Empty;

    public static logdata Init(string o, string s)
    {
        return new logdata { output = o, stack = s };
    }

    /// <summary>
    /// Call only from an OnGUI pass, since GUILayout works only during GUI events.
    /// </summary>
    public void Show()
    {
        GUILayout.Label(output);
        GUILayout.Label(stack);
    }
}
