/// <summary>
/// Enumerations and one event interface for gameplay data collection: account kinds, gender, report
/// mode and task kinds, each with a fixed starting value, plus callbacks for fishing, shop,
/// aquarium, equipment, box, strength, skill, scene and trial actions.
/// </summary>
public enum DCAccountType
{
    DC_Anonymous = 0,
    DC_Registered,
    DC_SianWeibo,
    DC_QQ,
    DC_TencentWeibo,
    DC_ND91,
    DC_Type1,
    DC_Type2,
    DC_Type3,
    DC_Type4,
    DC_Type5,
    DC_Type6,
    DC_Type7,
    DC_Type8,
    DC_Type9,
    DC_Type10
};

public enum DCGender
{
    DC_UNKNOWN = 0,
    DC_MALE,
    DC_FEMALE
};

/// <summary>
/// Starts at 1, so zero matches no member; DC_AFTER_LOGIN is 2.
/// </summary>
public enum DCReportMode
{
    DC_DEFAULT = 1,
    DC_AFTER_LOGIN
};

/// <summary>
/// Also starts at 1: DC_GuideLine is 1 and DC_Other is 6.
/// </summary>
public enum DCTaskType
{
    DC_GuideLine = 1,
    DC_MainLine,
    DC_BranchLine,
    DC_Daily,
    DC_Activity,
    DC_Other
};

public interface IDataCollectorEvent
{
    void onFishingSuccess(int id, float len, float time, int difc);
    void onFishToAqua(int id);
    void onBuyInShop(int id);
    void onBuyAqua(int id);
    void onExpanAqua(int id);
    void onChangeEquip(int id);
    void onStrengthenEquip(int id);
    void onOpenBox(int id);
    void onUsingStrength();
    void onBuyStrength(int num);
    void onLevelUp();
    void onAngerSkill();
    void onDragSkill();
    void onComboSkill(int count);
    void onChangeScene(int sceneId);
    void onShopBuyGold(int count);
    void onEquipFeed();
    void onTrialCount();
}
