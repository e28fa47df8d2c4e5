/*
 * Runs a looping timer on unscaled real time and reports its progress as a fraction to a callback.
 * Play sets the time base and starts it, so Update does nothing until Play is called. Each ticking
 * Update adds the real time since the previous tick; when the total reaches the maximum it wraps
 * to zero and runs the reset callback, then reports the fraction. Stop freezes progress, and Reset
 * restarts the cycle from zero without changing whether it plays.
 */
using UnityEngine;

public class RepeatAnimation
{
	public delegate void DelegateAni(float v);
	public delegate void DelegateResetAfter();
	public delegate void DelegateUpdate();

	private DelegateResetAfter			m_delegateResetAfter;
	private DelegateUpdate				m_delegateUpdate;
	private DelegateAni					m_delegateAni;
	private bool                        m_play;
	private float                       m_time_cur;
	private float                       m_time_max;
	private float                       m_time_last;

	public RepeatAnimation(float max)
	{
		m_time_cur = 0;
		m_time_max = max;

		m_delegateAni = (a) => {};
		m_delegateResetAfter = () => {};
		m_delegateUpdate = UpdateInc;
	}

	public RepeatAnimation(float max,DelegateAni func)
	{
		m_play = false;
		m_time_cur = 0;
        m_time_max = max;
		m_delegateAni = func;

		m_delegateUpdate = UpdateInc;
		m_delegateResetAfter = () => {};
	}

	public static RepeatAnimation Empty
	{
		get
		{
			return new RepeatAnimation(1.0f);
		}
	}

	public void Update()
	{
		if(m_play)
			m_delegateUpdate();
	}
	
	public void Play()
	{
		m_play = true;
		m_time_last = Time.realtimeSinceStartup;
		m_delegateUpdate = UpdateInc;
	}

	public void Stop()
	{
		m_play = false;
		m_delegateUpdate = UpdateStop;
	}

	public void Reset()
	{
		m_time_last = Time.realtimeSinceStartup;
		m_time_cur = 0;
	}

	public void SetAni(DelegateAni func)
	{
		m_delegateAni = func;
	}

	public void SetAni(DelegateAni func1,DelegateResetAfter func2)
	{
        m_delegateAni = func1;
        m_delegateResetAfter = func2;
    }
	
	void UpdateStop()
	{
		
	}
	
	void UpdateInc()
	{
		float t = Time.realtimeSinceStartup;
		// Example: with max 2 and cur 1.2, a 0.6 s gap gives 1.8 and reports 0.9; a tick that
		// reaches 2 or more resets to 0 and reports 0, dropping the overshoot.
		m_time_cur += (t - m_time_last);
		m_time_last = t;
		if (m_time_cur >= m_time_max)
		{
			m_time_cur = 0;
			m_delegateResetAfter();
		}
		m_delegateAni(m_time_cur / m_time_max);
	}

}
