/*
 * Static switches for post effects; only bEnable starts on.
 */
using UnityEngine;

public class PostEffectType
{
    public static bool bEnable = true;
    public static bool bDOF = false;
    public static bool bMotionBlur = false;
    public static bool bWaterRipple = false;
}
