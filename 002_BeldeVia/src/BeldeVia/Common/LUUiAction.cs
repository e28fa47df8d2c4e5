using DG.Tweening;
using UnityEngine;

namespace BeldeVia.Common
{
    /// <summary>
    /// Scales its object from 0 to 1 (Play) or from 1 to 0 (PlayBack) over Duration seconds, then calls
    /// OnCompleteCall.
    /// </summary>
    public class LUUiAction : MonoBehaviour
    {
        public float Duration = 0.3f;
        public TweenCallback OnCompleteCall;

        bool mIsPlaying;
        float mFrom;
        float mTime;

        public void Play()
        {
            begin(0f);
        }

        public void PlayBack()
        {
            begin(1f);
        }

        void begin(float from)
        {
            mFrom = from;
            mTime = 0f;
            mIsPlaying = true;
            transform.localScale = Vector3.one * from;
        }

        void Update()
        {
            if (!mIsPlaying)
            {
                return;
            }
            mTime += Time.deltaTime;
            float t = Mathf.Clamp(mTime / Duration, 0f, 1f);
            transform.localScale = Vector3.one * (mFrom + (1f - 2f * mFrom) * t);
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
