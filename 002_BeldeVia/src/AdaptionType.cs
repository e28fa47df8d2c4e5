/*
 * Names four adaption modes, numbered explicitly from 0 to 3.
 */
using UnityEngine;

public enum AdaptionType
{
    ePercentage = 0,
    eScaleRatio = 1,
    eFixedScaleX = 2,
    eFixedScaleY = 3,
}
