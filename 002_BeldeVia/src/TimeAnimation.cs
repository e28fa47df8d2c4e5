/// <summary>
/// Runs a show/hide transition measured in real seconds and reports it through a callback as a
/// progress from 0 to 1 plus a phase. The update delegate is swapped between a stable step, a show
/// step and a hide step, so the owner must call Update every frame for any motion to happen. Show,
/// ShowJust, HideJust and ForcedShow choose which step runs next. Progress is m_time_cur over
/// m_time_max, and reversing in the middle of a transition continues from the current time rather
/// than restarting.
/// </summary>
public class TimeAnimation
{
    public enum Ani
    {
        BeginShow = 0,
        EndShow = 1,
        BeginHide = 2,
        EndHide = 3,
        Moving = 4,
    }

    public delegate void DelegateAni(float v, TimeAnimation.Ani ani);
    public delegate void DelegateUpdate();

    private bool m_stable;
    private bool m_show;

    private float m_time_cur;
    private float m_time_max;
    private float m_time_last;

    private TimeAnimation.DelegateUpdate m_delegateUpdate;
    private TimeAnimation.DelegateAni m_delegateAni;

    /// <summary>
    /// Used only by Empty, with a callback that ignores every event.
    /// </summary>
    private TimeAnimation(float time_max)
    {
        this.m_stable = true;
        this.m_show = false;
        this.m_time_cur = 0f;
        this.m_time_max = time_max;
        this.m_delegateAni = delegate(float a, TimeAnimation.Ani b)
        {
        };
        this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateStable);
    }

    public TimeAnimation(float time_max, TimeAnimation.DelegateAni func)
    {
        this.m_stable = true;
        this.m_show = false;
        this.m_time_cur = 0f;
        this.m_time_max = time_max;
        this.m_delegateAni = func;
        this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateStable);
    }

    public bool IsShow
    {
        get
        {
            return this.m_show;
        }
    }

    public bool IsShowComplete
    {
        get
        {
            return this.m_show && this.m_stable;
        }
    }

    public bool IsHideComplete
    {
        get
        {
            return !this.m_show && this.m_stable;
        }
    }

    public float Max
    {
        get
        {
            return this.m_time_max;
        }
        set
        {
            this.m_time_max = value;
        }
    }

    public static TimeAnimation Empty
    {
        get
        {
            // A new one-second instance is built each time this is read.
            return new TimeAnimation(1f);
        }
    }

    public void Update()
    {
        this.m_delegateUpdate();
    }

    public void Show(bool b)
    {
        if (this.m_show == b)
        {
            return;
        }
        // Computed before m_show changes. If a transition is cut off, the callback first gets the
        // end of the phase being dropped, then the begin of the new one. With a max of 1, a show
        // stopped at 0.4 s reports EndShow at 0.4 and BeginHide at 0.4, and the hide then lasts
        // 0.4 s.
        float progress = this.m_time_cur / this.m_time_max;
        if (!this.m_stable)
        {
            this.m_delegateAni(progress, (!b) ? TimeAnimation.Ani.EndShow : TimeAnimation.Ani.EndHide);
        }
        this.m_show = b;
        this.m_stable = false;
        // Timing starts now, so time spent stable is not counted.
        this.m_time_last = UnityEngine.Time.realtimeSinceStartup;
        this.m_delegateAni(progress, (!b) ? TimeAnimation.Ani.BeginHide : TimeAnimation.Ani.BeginShow);
        if (b)
        {
            this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateShow);
        }
        else
        {
            this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateHide);
        }
    }

    public void HideJust()
    {
        this.m_stable = true;
        this.m_show = false;
        this.m_time_cur = 0f;
        // Instant switches still send a begin and an end event, with progress jumping straight
        // from one end to the other.
        this.m_delegateAni(1f, TimeAnimation.Ani.BeginHide);
        this.m_delegateAni(0f, TimeAnimation.Ani.EndHide);
        this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateStable);
    }

    public void ShowJust()
    {
        this.m_stable = true;
        this.m_show = true;
        this.m_time_cur = this.m_time_max;
        this.m_delegateAni(0f, TimeAnimation.Ani.BeginShow);
        this.m_delegateAni(1f, TimeAnimation.Ani.EndShow);
        this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateStable);
    }

    /// <summary>
    /// Marks shown but restarts from zero at the current real time and keeps updating.
    /// </summary>
    public void ForcedShow()
    {
        this.m_stable = false;
        this.m_show = true;
        this.m_time_cur = 0f;
        this.m_time_last = UnityEngine.Time.realtimeSinceStartup;
        // Only a begin event is sent. Unlike Show, no end event closes an interrupted transition,
        // and this runs even when already shown.
        this.m_delegateAni(0f, TimeAnimation.Ani.BeginShow);
        this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateShow);
    }

    private void UpdateStable()
    {
    }

    private void UpdateShow()
    {
        float realtimeSinceStartup = UnityEngine.Time.realtimeSinceStartup;
        // realtimeSinceStartup ignores Time.timeScale, so the transition keeps running while the
        // game is paused. With a max of 0.5, 0.2 s elapsed reports Moving at 0.4.
        this.m_time_cur += realtimeSinceStartup - this.m_time_last;
        this.m_time_last = realtimeSinceStartup;
        if (this.m_time_cur > this.m_time_max)
        {
            // State and update step are switched before the callback, so the callback sees
            // IsShowComplete as true. It may then call Show(false) without its new update step
            // being overwritten.
            this.m_time_cur = this.m_time_max;
            this.m_stable = true;
            this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateStable);
            this.m_delegateAni(1f, TimeAnimation.Ani.EndShow);
        }
        else
        {
            this.m_delegateAni(this.m_time_cur / this.m_time_max, TimeAnimation.Ani.Moving);
        }
    }

    private void UpdateHide()
    {
        float realtimeSinceStartup = UnityEngine.Time.realtimeSinceStartup;
        // Time runs backward toward 0, so a full hide takes as long as the show time built up so
        // far.
        this.m_time_cur -= realtimeSinceStartup - this.m_time_last;
        this.m_time_last = realtimeSinceStartup;
        if (this.m_time_cur < 0f)
        {
            this.m_time_cur = 0f;
            this.m_stable = true;
            this.m_delegateUpdate = new TimeAnimation.DelegateUpdate(this.UpdateStable);
            this.m_delegateAni(0f, TimeAnimation.Ani.EndHide);
        }
        else
        {
            this.m_delegateAni(this.m_time_cur / this.m_time_max, TimeAnimation.Ani.Moving);
        }
    }
}
