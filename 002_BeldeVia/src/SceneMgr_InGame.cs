using UnityEngine;

/// <summary>
/// Scene manager of the fishing scene; Instance is set while it lives.
/// </summary>
public class SceneMgr_InGame : MonoBehaviour
{
    public static SceneMgr_InGame Instance;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        Instance = null;
    }
}
