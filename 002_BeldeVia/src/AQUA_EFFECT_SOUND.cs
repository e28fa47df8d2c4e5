/*
 * Identifies effect sounds; EFFECT_SOUND_MAX equals 4, the count of real ones.
 */
using UnityEngine;

public enum AQUA_EFFECT_SOUND
{
    Invalid = -1,
    TouchFish = 0,
    MoveFish,
    ResultMark,
    FishStruggling,
    EFFECT_SOUND_MAX
}
