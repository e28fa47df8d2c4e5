/*
 * A frame-driven countdown timer: Update adds the frame time until the elapsed time reaches
 * m_fTimer, then calls m_delTimeOver on every later Update until it is stopped or reset. MyTimerID
 * holds timer ID strings.
 */
using UnityEngine;

public class MyTimer
{
    public delegate void DelegateTimeOver();

    public int m_iIdx = 0;
    public string m_strTimerID = string.Empty;
    public float m_fTimer = 0.0f;
    float m_fElapsedTime = 0.0f;
    public bool m_bStop = false;
    public DelegateTimeOver m_delTimeOver = null;

    public void Update()
    {
        // A limit of zero disables the timer completely.
        if (m_fTimer == 0 || m_bStop) return;

        // The callback fires from the first Update after the limit is reached, not on the frame
        // the limit is crossed.
        if (m_fElapsedTime < m_fTimer)
            m_fElapsedTime += Time.deltaTime;
        else
        {
            if (m_delTimeOver != null)
                m_delTimeOver();
        }
    }

    public void Stop()
    {
        m_bStop = true;
    }

    public void Start()
    {
        m_bStop = false;
    }

    public void Reset()
    {
        // Clears the elapsed time so the countdown restarts from zero and runs again.
        m_fElapsedTime = 0;
        m_bStop = false;
    }
}

public class MyTimerID
{
    public const string ID_MORETHAN_40PERCENT = "MoreThan40PerTimer1";
    public const string ID_CHANGE_CYCLE3 = "ChangeCycle3Timer1";
    
    public const string ID_GACHA_ARROW = "GACHA_GUIDE_ARROW";
    public const string ID_GACHA_EFFECT = "GACHA_ITEM_EFFECT";
}
