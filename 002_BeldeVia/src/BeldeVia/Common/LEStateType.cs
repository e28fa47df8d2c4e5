/*
 * Enumerates the enter, update and exit phases passed through LEventState callbacks.
 */
using UnityEngine;
using BeldeVia.Interface;

namespace BeldeVia.Common
{
    public enum LEStateType
    {
        eEnter = 0,
        eUpdate,
        eExit,
    }
}
