/*
 * Three enums give casting states, resume targets and success grades; Nil is -1 in two.
 */
using UnityEngine;

public enum CASTING_STATE
{
    Nil = -1,
    Init,
    Ready,
    Show,
    Hide,
    Pause,
    Resume,
    Casting
}

public enum CASTING_RESUME_STATE
{
    Nil = -1,
    ResumeShow,
    ResumeCasting
}

public enum CASTING_SUCCESS_STATE
{
    Normal,
    Great,
    Perfect,
    Retry
}
