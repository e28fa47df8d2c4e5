/// <summary>
/// What a piece of equipment adds to the tackle.
/// </summary>
public class EquipExAttributes
{
    public float m_fRodAtk;
    public float m_fReelAtk;
    public float m_fLineRate;
    public float m_fLineLen;

    public float GetRodAtk() { return m_fRodAtk; }
    public float GetReelAtk() { return m_fReelAtk; }
    public float GetLineRate() { return m_fLineRate; }
    public float GetLineLen() { return m_fLineLen; }
}
