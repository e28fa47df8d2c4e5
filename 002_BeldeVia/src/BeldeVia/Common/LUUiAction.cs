using DG.Tweening;
using UnityEngine;

namespace BeldeVia.Common
{
    /// <summary>
    /// Scales its object from From to To (Play) or from To to From (PlayBack) over Duration seconds, then
    /// calls OnCompleteCall; on an inactive object nothing can be seen, so it ends at once.
    /// </summary>
    public class LUUiAction : MonoBehaviour
    {
        public float Duration = 0.3f;
        public float From = 0f;
        public float To = 1f;
        public TweenCallback OnCompleteCall;

        bool mIsPlaying;
        float mFrom;
        float mTo;
        float mTime;

        public void Play()
        {
            begin(From, To);
        }

        public void PlayBack()
        {
            begin(To, From);
        }

        void begin(float from, float to)
        {
            mFrom = from;
            mTo = to;
            mTime = 0f;
            mIsPlaying = true;
            transform.localScale = Vector3.one * from;
            if (!gameObject.activeInHierarchy)
            {
                mTime = Duration;
                Update();
            }
        }

        void Update()
        {
            if (!mIsPlaying)
            {
                return;
            }
            mTime += Time.deltaTime;
            float t = Mathf.Clamp(mTime / Duration, 0f, 1f);
            transform.localScale = Vector3.one * (mFrom + (mTo - mFrom) * t);
            if (t >= 1f)
            {
                mIsPlaying = false;
                if (OnCompleteCall != null)
                {
                    OnCompleteCall();
                }
            }
        }
    }
}
