using UnityEngine;

/// <summary>
/// A bar of steps (stars): the first Level children are shown, the rest hidden.
/// </summary>
public class LUiStepBar : MonoBehaviour
{
    int nLevel;

    public int Level
    {
        get { return nLevel; }
        set
        {
            nLevel = value;
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(i < nLevel);
            }
        }
    }
}
