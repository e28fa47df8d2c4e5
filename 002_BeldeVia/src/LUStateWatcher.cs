/*
 * Runs an int-indexed state machine whose callbacks live in an array that InitState must create
 * first. FixedUpdate sends eUpdate to the current state's callback unless paused, and
 * onStateChange sends eExit to the old state, then eEnter to the new one.
 */
using UnityEngine;
using BeldeVia.Common;

public class LUStateWatcher : MonoBehaviour
{

    #region Member Variables

    private int nState;

    private LEventState[] mEventList;

    private bool isPause = false;

    #endregion
    /// <summary>
    /// Setting this directly skips the eExit and eEnter calls that onStateChange makes.
    /// </summary>
    public int NowState
    {
        get { return nState; }
        set { nState = value; }
    }


    /// <summary>
    /// 是否暂停
    /// </summary>
    public bool IsPause
    {
        get { return isPause; }
        set { isPause = value; }
    }

    private void FixedUpdate()
    {
        if (IsPause == false)
        {
            callAtState(LEStateType.eUpdate);
        }
    }

    public virtual void InitState(int count)
    {
        mEventList = new LEventState[count];
    }

    protected virtual void onStateChange(int state)
    {
        if (nState != state)
        {
            callAtState(LEStateType.eExit);
            nState = state;
            callAtState(LEStateType.eEnter);
        }
    }

    /// <summary>
    /// States at or above the count given to InitState are silently ignored.
    /// </summary>
    public virtual void AddStateEvent(int state, LEventState evt)
    {
        if (state < mEventList.Length)
        {
            mEventList[state] = evt;
        }
    }

    private void callAtState(LEStateType type = LEStateType.eEnter)
    {
        if (mEventList[nState] != null)
        {
            mEventList[nState](type);
        }

    }

}
