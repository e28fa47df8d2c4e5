using UnityEngine;

namespace BeldeVia.Common
{
    /// <summary>
    /// Parameter handed to a screen when it is shown.
    /// </summary>
    public class LUiParam
    {
    }

    /// <summary>
    /// Parameter carried by a notification.
    /// </summary>
    public class LNotifyParam
    {
    }

    /// <summary>
    /// One item of a UI list.
    /// </summary>
    public class LUIListItem : MonoBehaviour
    {
    }
}
