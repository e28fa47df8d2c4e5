// Stand-in for the game engine (not the engine): animations as data; clips keep their curves, nothing is played back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    public class AnimationCurve
    {
        private readonly List<Keyframe> m_listKey = new List<Keyframe>();

        public Keyframe[] keys { get { return m_listKey.ToArray(); } }

        /// <summary>
        /// Keys stay sorted by time; returns the new key's index.
        /// </summary>
        public int AddKey(float time, float value)
        {
            // A key at a time already present is inserted after it, leaving two keys at that time,
            // whereas Unity leaves the curve unchanged and returns -1.
            int index = m_listKey.FindIndex(k => k.time > time);
            if (index < 0)
                index = m_listKey.Count;
            m_listKey.Insert(index, new Keyframe(time, value));
            return index;
        }
    }

    public class AnimationClip : Object
    {
        internal readonly List<Tuple<string, Type, string, AnimationCurve>> m_listCurve = new List<Tuple<string, Type, string, AnimationCurve>>();

        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            m_listCurve.RemoveAll(c => c.Item1 == relativePath && c.Item2 == type && c.Item3 == propertyName);
            m_listCurve.Add(Tuple.Create(relativePath, type, propertyName, curve));
        }
    }

    public class AnimationState
    {
        public string name { get; internal set; }
        public AnimationClip clip { get; internal set; }
        public float speed { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }

        internal AnimationState Copy()
        {
            return (AnimationState)MemberwiseClone();
        }
    }

    public class Animation : Behaviour
    {
        private Dictionary<string, AnimationState> m_dicState = new Dictionary<string, AnimationState>();
        private string m_strPlaying;

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state;
                return m_dicState.TryGetValue(name, out state) ? state : null;
            }
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState state = this[name];
            return state == null ? null : state.clip;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            m_dicState[newName] = new AnimationState { name = newName, clip = clip };
        }

        public void RemoveClip(string clipName)
        {
            m_dicState.Remove(clipName);
        }

        public void CrossFade(string animation)
        {
            // Only records the name: nothing fades or advances, and isPlaying stays true from then
            // on, whereas in Unity a clip played with Once stops when it reaches its end.
            if (m_dicState.ContainsKey(animation))
                m_strPlaying = animation;
        }

        public bool isPlaying { get { return m_strPlaying != null; } }

        public bool IsPlaying(string name)
        {
            return m_strPlaying == name;
        }

        internal override Component CloneFor(GameObject go)
        {
            Animation anim = (Animation)base.CloneFor(go);
            anim.m_dicState = new Dictionary<string, AnimationState>();
            foreach (KeyValuePair<string, AnimationState> kv in m_dicState)
                anim.m_dicState[kv.Key] = kv.Value.Copy();
            return anim;
        }
    }
}

namespace UnityEditor
{
    using UnityEngine;

    /// <summary>
    /// Stand-in for the engine's editor API: where a curve of a clip is bound.
    /// </summary>
    public struct EditorCurveBinding
    {
        public string path;
        public string propertyName;
        public Type type;
    }

    /// <summary>
    /// Stand-in for the engine's editor API: the curves that AnimationClip.SetCurve stored.
    /// </summary>
    public static class AnimationUtility
    {
        public static EditorCurveBinding[] GetCurveBindings(AnimationClip clip)
        {
            return clip.m_listCurve.ConvertAll(c => new EditorCurveBinding { path = c.Item1, type = c.Item2, propertyName = c.Item3 }).ToArray();
        }

        public static AnimationCurve GetEditorCurve(AnimationClip clip, EditorCurveBinding binding)
        {
            Tuple<string, Type, string, AnimationCurve> curve = clip.m_listCurve.Find(c => c.Item1 == binding.path && c.Item2 == binding.type && c.Item3 == binding.propertyName);
            return curve == null ? null : curve.Item4;
        }
    }
}
