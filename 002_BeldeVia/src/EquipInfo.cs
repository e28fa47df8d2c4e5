/// <summary>
/// The tackle figures EquipUtil.SetEquipInfo works out for the fight.
/// </summary>
public class EquipInfo
{
    public static float m_fOverTensionTime;
    public static float m_fCurrTensionGage;
    public static float m_fTensionQuantity;
    public static float m_fPower;
    public static float m_fToFishPower;
    public static float m_fGearRatio;
    public static float m_fInvGearRatio;
    public static float m_fGearRatioPower;
    public static float m_fDrivingDist;
    public static float m_fTotalLineLength;

    /// <summary>
    /// The attributes of all the equipment worn, added up.
    /// </summary>
    public static EquipExAttributes GetEquipAbility()
    {
        EquipExAttributes ability = new EquipExAttributes();
        foreach (EquipExAttributes equip in Singleton<LDataManager>.Instance.EquipMod.BodyEquip.Values)
        {
            ability.m_fRodAtk += equip.m_fRodAtk;
            ability.m_fReelAtk += equip.m_fReelAtk;
            ability.m_fLineRate += equip.m_fLineRate;
            ability.m_fLineLen += equip.m_fLineLen;
        }
        return ability;
    }
}
