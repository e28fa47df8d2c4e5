/*
 * Wraps Unity console logging at three levels that share one static switch and one optional title
 * prefix.
 */
namespace BeldeVia.Debuger
{
    public class LDebug
    {
        /// <summary>
        /// Static and public, so any code can change it at runtime; when false, all three methods
        /// log nothing.
        /// </summary>
        public static bool IsDebug  =true ;//调试模式开关
        //打印appLog
        public static void Log(object _obj, string _title = "")
        {
            if (IsDebug == true)
            {
                // A null or empty title logs the object as is; title "Net" with object 5 prints
                // "[Net]5", with no space.
                if (string.IsNullOrEmpty(_title))
                {
                    UnityEngine.Debug.Log(_obj);
                }
                else
                {
                    UnityEngine.Debug.Log("[" + _title + "]" + _obj);
                }
            }
        }

        /// <summary>
        /// Same switch and prefix rule as Log, sent as a warning.
        /// </summary>
        public static void LogW(object _obj, string _title = "")
        {
            if (IsDebug == true)
            {
                if (string.IsNullOrEmpty(_title))
                {
                    UnityEngine.Debug.LogWarning(_obj);
                }
                else
                {
                    UnityEngine.Debug.LogWarning("[" + _title + "]" + _obj);
                }
            }
        }

        /// <summary>
        /// Same rules again, sent as an error.
        /// </summary>
        public static void LogE(object _obj, string _title = "")
        {
            if (IsDebug == true)
            {
                if (string.IsNullOrEmpty(_title))
                {
                    UnityEngine.Debug.LogError(_obj);
                }
                else
                {
                    UnityEngine.Debug.LogError("[" + _title + "]" + _obj);
                }
            }
        }
    }
}
