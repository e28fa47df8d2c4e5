/*
 * Turns the equipped gear and the current user's level settings into the fishing-tension values
 * stored in EquipInfo. Rod and reel attack plus the level's hurt bonus, times the line rate, gives
 * a base power. That power sets the tension capacity, the fish-facing power and two gear ratios.
 * The level config must exist for the user's level.
 */
using UnityEngine;

public class EquipUtil
{
    public static int DebugFishDif = 0;
    public static int DebugFishId = 0;
    public static void SetEquipInfo()
    {
        UserModel user = Singleton<LDataManager>.Instance.UserMod;
        EquipModel equipmod = Singleton<LDataManager>.Instance.EquipMod;
        LCfgLevelData levelCfg = Singleton<LDataManager>.Instance.GetCfgDataElement<LCfgLevelData>("LevelData", user.CurrentUser.Level);

        EquipExAttributes equipAbility = EquipInfo.GetEquipAbility();
        //拉力
        float fRodAtk = equipAbility.GetRodAtk();
        float fReelAtk = equipAbility.GetReelAtk();
        float fLineRate = equipAbility.GetLineRate();
        float fLineLen = equipAbility.GetLineLen();

        EquipInfo.m_fOverTensionTime = 0f;
        float fAddHurt = levelCfg.AddHurtlevel;
        // The tension capacity is this total times the line rate times fTensionConst.
        float fTotal = fRodAtk + fReelAtk + fAddHurt;
        EquipInfo.m_fCurrTensionGage = EquipInfo.m_fTensionQuantity = fTotal * fLineRate * EquipData.fTensionConst;

        // The current gauge starts at half of the capacity.
        EquipInfo.m_fCurrTensionGage = EquipInfo.m_fTensionQuantity * 0.5f;

        EquipInfo.m_fPower = fTotal * fLineRate;

        // Flooring at fSecPowerMin keeps the interpolation fraction below from going negative.
        // Power above fSecPowerMax still pushes it past 1, so both ratios are clamped.
        if (EquipInfo.m_fPower < EquipData.fSecPowerMin)
        {
            EquipInfo.m_fPower = EquipData.fSecPowerMin;
        }
        // Scales power to 10 at fSecPowerMax, so half of max gives 5. It is not capped.
        EquipInfo.m_fToFishPower = EquipInfo.m_fPower / EquipData.fSecPowerMax * 10f;

        // Linear interpolation: power midway between the min and max gives a ratio midway between
        // the gear limits.
        EquipInfo.m_fGearRatio = EquipData.fGearRatioMin +
            (EquipData.fGearRatioMax - EquipData.fGearRatioMin)
                *
                ((EquipInfo.m_fPower - EquipData.fSecPowerMin) / (EquipData.fSecPowerMax - EquipData.fSecPowerMin));

        EquipInfo.m_fGearRatio = Mathf.Clamp(EquipInfo.m_fGearRatio, EquipData.fGearRatioMin, EquipData.fGearRatioMax);

        EquipInfo.m_fInvGearRatio = EquipData.fInvGearRatioMin +
            (EquipData.fInvGearRatioMax - EquipData.fInvGearRatioMin)
                *
                ((EquipInfo.m_fPower - EquipData.fSecPowerMin) / (EquipData.fSecPowerMax - EquipData.fSecPowerMin));

        EquipInfo.m_fInvGearRatio = Mathf.Clamp(EquipInfo.m_fInvGearRatio, EquipData.fInvGearRatioMin, EquipData.fInvGearRatioMax);


        EquipInfo.m_fGearRatioPower = EquipInfo.m_fPower * EquipInfo.m_fGearRatio;
        EquipInfo.m_fDrivingDist = 20f;
        // The usable line is the gear's length plus the level bonus.
        EquipInfo.m_fTotalLineLength = fLineLen + levelCfg.AddLenLevel;
    }
}
