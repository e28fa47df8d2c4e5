/*
 * A lazily created single manager that keeps MyTimer objects addressed by case-insensitive ID.
 * Update ticks every timer, then removes the timers queued by ReleaseTimer and calls their
 * remove-after callbacks. Each mutating call clears m_bSafeState while it runs, and Update does
 * nothing while the flag is false, so no timers tick before the first timer is created.
 */
using System.Collections.Generic;
using UnityEngine;

public class MyTimerManager
{
    public delegate void DelegateRemoveTimerAfter();

    private List<MyTimer> m_listTimer = new List<MyTimer>();
    /// <summary>
    /// Update runs only while this is true, and it stays false until a create or control call
    /// completes.
    /// </summary>
    private bool m_bSafeState = false;

    /// <summary>
    /// Timers queued for removal, each with the callback to call once it leaves the list.
    /// </summary>
    private Dictionary<MyTimer, DelegateRemoveTimerAfter> m_dicRemoveTimer = new Dictionary<MyTimer, DelegateRemoveTimerAfter>();

    private static MyTimerManager s_Instance = null;

    public static MyTimerManager Instance
    {
        get 
        { 
            if( s_Instance == null )
                s_Instance = new MyTimerManager();

            return s_Instance; 
        }
    }

    public void CreateTimer( string strTimerID, float fTimer, MyTimer.DelegateTimeOver delTimeOver )
    {
        m_bSafeState = false;

        // id duplecate check
        for( int i=0; i<m_listTimer.Count; i++)
        {
            // An existing ID only restarts that timer, and the new limit and callback are ignored.
            if( string.Compare( m_listTimer[i].m_strTimerID, strTimerID, true ) == 0 )
            {
                m_listTimer[i].Start();
                m_bSafeState = true;
                return;
            }
        }

        MyTimer timer = new MyTimer();
        // The index is the list size at creation and is not renumbered after removals.
        timer.m_iIdx = m_listTimer.Count;
        timer.m_strTimerID = strTimerID;
        timer.m_fTimer = fTimer;
        timer.m_delTimeOver = delTimeOver;

        m_listTimer.Add( timer );

        m_bSafeState = true;
    }

    public void ReleaseTimer( string strTimerID, DelegateRemoveTimerAfter delRemoveAfter )
    {
        m_bSafeState = false;

        for( int i=0; i<m_listTimer.Count; i++)
        {
            if( string.Compare( m_listTimer[i].m_strTimerID, strTimerID, true ) == 0 )
            { 
                Debug.LogWarning( "Remove : " + strTimerID );
                // Releasing the same timer twice before the next Update makes Dictionary.Add
                // throw.
                m_dicRemoveTimer.Add( m_listTimer[i], delRemoveAfter );
                break;
            }
        }

        m_bSafeState = true;
    }

    public void ResetTimer( string strTimerID )
    {
        m_bSafeState = false;

        for( int i=0; i<m_listTimer.Count; i++)
        {
            if( string.Compare( m_listTimer[i].m_strTimerID, strTimerID, true ) == 0 )
            { 
                Debug.LogWarning( "ResetTimer id : " + strTimerID );
                m_listTimer[i].Reset();
                break;
            }
        }

        m_bSafeState = true;
    }

    public void StartTimer( string strTimerID )
    {
        m_bSafeState = false;

        for( int i=0; i<m_listTimer.Count; i++)
        {
            if( string.Compare( m_listTimer[i].m_strTimerID, strTimerID, true ) == 0 )
            { 
                m_listTimer[i].Start();
                break;
            }
        }

        m_bSafeState = true;
    }

    public void StopTimer( string strTimerID )
    {
        m_bSafeState = false;

        for( int i=0; i<m_listTimer.Count; i++)
        {
            if( string.Compare( m_listTimer[i].m_strTimerID, strTimerID, true ) == 0 )
            { 
                m_listTimer[i].Stop();
                break;
            }
        }

        m_bSafeState = true;
    }

    public void Update()
    {
        if( m_bSafeState == false ) return;
        if( m_listTimer == null || m_listTimer.Count <= 0 ) return;

        foreach( MyTimer timer in m_listTimer)
            timer.Update();

        // remove; a timer released by a remove-after callback is removed on the next Update
        if( m_dicRemoveTimer.Count == 0 ) return;
        // Swapping in a fresh dictionary means callbacks that release timers add to the new one
        // rather than the one being enumerated.
        Dictionary<MyTimer, DelegateRemoveTimerAfter> dicRemoveTimer = m_dicRemoveTimer;
        m_dicRemoveTimer = new Dictionary<MyTimer, DelegateRemoveTimerAfter>();
        foreach( MyTimer timer in dicRemoveTimer.Keys )
        {
            m_listTimer.Remove( timer );
            dicRemoveTimer[timer]();
        }
    }
}
