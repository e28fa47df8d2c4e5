using UnityEngine;

namespace BeldeVia.Common
{
    /// <summary>
    /// Base script that caches its transform on Awake, then lets subclasses build themselves in onCtor.
    /// </summary>
    public class LUObject : MonoBehaviour
    {
        protected Transform mTsSelf;

        void Awake()
        {
            mTsSelf = transform;
            onCtor();
        }

        protected virtual void onCtor()
        {
        }
    }
}
