/// <summary>
/// Moving average of the last m_count vectors, 10 by default. Add keeps a running total and drops
/// the oldest entry once the history grows past the limit, and Get divides the total by the number
/// of entries held. With a limit of 3, adding (1,0) through (4,0) keeps 2, 3 and 4, and Get returns
/// (3,0).
/// </summary>
public class SmoothVector2  
{
    private int m_count; 

    private System.Collections.Generic.List<UnityEngine.Vector2> m_history; 
    private UnityEngine.Vector2 m_total;

    public SmoothVector2()
    {
        this.m_total = UnityEngine.Vector2.zero;
        this.m_history = new System.Collections.Generic.List<UnityEngine.Vector2>();
        this.m_count = 10;
    }

    public SmoothVector2(int count)
    {
        this.m_total = UnityEngine.Vector2.zero;
        this.m_history = new System.Collections.Generic.List<UnityEngine.Vector2>();
        this.m_count = count;
    }

    public void Add(UnityEngine.Vector2 v)
    {
        this.m_total += v;
        this.m_history.Add(v);

        if (this.m_history.Count > this.m_count)
        {
            this.m_total -= this.m_history[0];
            this.m_history.RemoveAt(0);
        }
    }

    public void Clear()
    {
        this.m_history.Clear();
        this.m_total = UnityEngine.Vector2.zero;
    }

    public UnityEngine.Vector2 Get()
    {
        // An empty history divides the zero total by zero, giving NaN components.
        return this.m_total / this.m_history.Count;
    }
}
