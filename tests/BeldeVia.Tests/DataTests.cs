/*
 * Tests that fill the shared LDataManager with a user level and worn equipment, then check the
 * figures SetEquipInfo writes into the static EquipInfo fields. Further tests cover reading a
 * binary atlas record and looking up config records by table name and id. The Equip helper must
 * run before each SetEquipInfo call, because the manager is one shared instance and the helper
 * clears the previous equipment first.
 */
using BeldeVia.Utils;
using UnityEngine;
using Xunit;

public class DataTests
{
    /// <summary>
    /// Slots are filled in argument order as item types 1, 2, 3 and onward, so the first argument
    /// always lands in type 1.
    /// </summary>
    static LDataManager Equip(int level, params EquipExAttributes[] equips)
    {
        LDataManager data = Singleton<LDataManager>.Instance;
        data.UserMod.CurrentUser.Level = level;
        data.EquipMod.BodyEquip.Clear();
        for (int i = 0; i < equips.Length; i++)
            data.EquipMod.BodyEquip[(EItemType)(i + 1)] = equips[i];
        return data;
    }

    [Fact]
    public void SetEquipInfoWorksOutTheFigures()
    {
        // The test uses level 2, rod attack 3, reel attack 1, line rate 1.5 and line length 100.
        // The expected figures put the current tension gauge at half the quantity (45 of 90) and
        // the gear-ratio power at power times the ratio.
        Equip(2, new EquipExAttributes { m_fRodAtk = 3f }, new EquipExAttributes { m_fReelAtk = 1f },
            new EquipExAttributes { m_fLineRate = 1.5f, m_fLineLen = 100f });
        EquipUtil.SetEquipInfo();
        Assert.Equal(9f, EquipInfo.m_fPower);
        Assert.Equal(90f, EquipInfo.m_fTensionQuantity);
        Assert.Equal(45f, EquipInfo.m_fCurrTensionGage);
        Assert.Equal(1.8f, EquipInfo.m_fToFishPower, 4);
        // The gear ratio lies at 8/49 of the span from 0.5 to 2.0, and the inverse ratio lies at
        // the same point of the span from 0.2 to 1.0.
        float ratio = 0.5f + 1.5f * 8f / 49f;
        Assert.Equal(ratio, EquipInfo.m_fGearRatio, 4);
        Assert.Equal(0.2f + 0.8f * 8f / 49f, EquipInfo.m_fInvGearRatio, 4);
        Assert.Equal(9f * ratio, EquipInfo.m_fGearRatioPower, 4);
        Assert.Equal(120f, EquipInfo.m_fTotalLineLength);
    }

    [Fact]
    public void SetEquipInfoClampsPowerAndRatios()
    {
        // With nothing equipped, power and both ratios sit at their configured minimums.
        Equip(1);
        EquipUtil.SetEquipInfo();
        Assert.Equal(EquipData.fSecPowerMin, EquipInfo.m_fPower);
        Assert.Equal(EquipData.fGearRatioMin, EquipInfo.m_fGearRatio);
        Assert.Equal(EquipData.fInvGearRatioMin, EquipInfo.m_fInvGearRatio);

        // A huge rod attack caps power at 1000 and pushes both ratios to their maximums.
        Equip(1, new EquipExAttributes { m_fRodAtk = 999f, m_fLineRate = 1f });
        EquipUtil.SetEquipInfo();
        Assert.Equal(1000f, EquipInfo.m_fPower);
        Assert.Equal(EquipData.fGearRatioMax, EquipInfo.m_fGearRatio);
        Assert.Equal(EquipData.fInvGearRatioMax, EquipInfo.m_fInvGearRatio);
    }

    [Fact]
    public void AtlasRecordReadsItsFieldsInOrder()
    {
        // The first byte of each field holds its position plus one, so the assertions reveal the
        // read order: four scalars, four fish ids, then grade rewards and reward counts
        // interleaved as seven pairs.
        byte[] bytes = new byte[22 * 4];
        for (int i = 0; i < 22; i++)
            bytes[i * 4] = (byte)(i + 1);
        LCfgAtlasData atlas = new LCfgAtlasData();
        atlas.ResolveData(new LByteArray(bytes));
        Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { atlas.Id, atlas.MapID, atlas.Stat, atlas.Difficu });
        Assert.Equal(new[] { 5, 6, 7, 8 }, atlas.FishId);
        Assert.Equal(new[] { 9, 11, 13, 15, 17, 19, 21 }, atlas.GradeReward);
        Assert.Equal(new[] { 10, 12, 14, 16, 18, 20, 22 }, atlas.RewardNum);
    }

    [Fact]
    public void DataManagerFindsRecordsWithTranslatedNames()
    {
        LDataManager data = Singleton<LDataManager>.Instance;
        // Record 1001 is fetched from FishData; an unknown id gives null instead of throwing.
        LCfgFishData fish = data.GetCfgDataElement<LCfgFishData>("FishData", 1001);
        Assert.Equal("Black Bass", fish.Name);
        Assert.Equal(3, fish.Star);
        Assert.Equal("Bass", fish.FishPath);
        Assert.Equal("fish_bass", fish.FishModel);
        Assert.Null(data.GetCfgDataElement<LCfgFishData>("FishData", 1));
        Assert.Equal(30, data.GetCfgDataElement<LCfgLevelData>("LevelData", 3).AddLenLevel);
        // String id 1 yields an empty string.
        Assert.Equal(string.Empty, Singleton<StringUtil>.Instance.GetString(1));
    }
}
