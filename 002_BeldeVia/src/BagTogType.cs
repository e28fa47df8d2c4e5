/*
 * Bag toggle categories run 0 to 5, with ALL at 6.
 */
using UnityEngine;

public enum BagTogType
{
    HIT = 0,
    ROD = 1,
    REEL = 2,
    LURE = 3,
    LINE = 4,
    ETC = 5,
    ALL = 6,
}
