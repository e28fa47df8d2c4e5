/// <summary>
/// Central table of event keys. Publishers and listeners match on the string value, not the
/// constant name, so renaming a constant is harmless but changing a value silently cuts off any
/// listener still using the old text. Values must stay unique: two constants with the same text
/// would make unrelated listeners fire together. Each value's prefix follows its region: Com_ for
/// general events, Dat_ for data, Sys_ for system events and Net_ for network events. Some values
/// differ from their constant names; Event_User_ResChange, for example, sends "Com_User_GoldChange"
/// even though it covers every resource type. Keep each value exactly as written, because code
/// elsewhere may hold the same literal text. The parameter lists in the comments are the agreed
/// payload order; a sender and its listeners must change together if one changes.
/// </summary>
public class EventKey
{
    #region EVENT KEY

    //! 玩家经验发生变化， 参数：int Cur_Exp（当前经验）、 int Max_Exp（当前等级经验上限）、 int Diff（变化值）
    public const string Event_User_ExpChange = "Com_User_ExpChange";

    //! 玩家资源发生变化，参数：int New_Count（新的资源数量）、 int Diff（变化值）、 Define.RES_TYPE Res_Type（资源类型）
    public const string Event_User_ResChange = "Com_User_GoldChange";

    //! 玩家等级发生变化， 参数：int level
    public const string Event_User_LevelChange = "Com_User_LevelChange";

    //! 鱼缸购买成功（战场中购买）
    public const string Event_User_BuyAquaDone = "Com_User_BuyAquaDone";
    //! 鱼缸扩容成功（战场中扩容）
    public const string Event_User_ExpandAquaDone = "Com_User_ExpandAquaDone";
    //! 主鱼缸切换
    public const string Event_User_ChangeMainAqua = "Com_User_ChangeMainAqua";
    //! 更改鱼缸中鱼的数量
    public const string Event_User_AquaFishChange = "Com_User_AquaFishChange";
    //! 玩家切换场景成功(进入副本，加载场景回调)
    public const string Event_User_SceneChange = "Com_User_SceneChange";
    //! 玩家日活跃度发生变化
    public const string Event_User_DayActiveChange = "Com_User_DayActiveChange";
    //! 玩家领取的日活跃度的变化
    public const string Event_User_DayActiveGet = "Com_User_DayActiveGet";
    //! 玩家头像信息更改
    public const string Event_User_HeadIconChange = "Com_UserHeadIconChange";

    //! 背包中物品发生改变， 参数  int uId
    public const string Event_Equip_BagItemChange = "Com_Equip_BagItemChange";

    //! 身上装备发生改变， 参数  Define.Pos_Type Pos   int uId
    public const string Event_Equip_BodyEquipChange = "Com_Equip_BodyEquipChange";

    //! 身上物品发生改变， 参数  int uId
    public const string Event_Equip_BodyItemChange = "Com_Equip_BodyItemChange";

    //! 玩家金钱数量发生变化，参数：Int New_Count, Int Add_Count
    public const string Event_Equip_ItemCountChange = "Com_Equip_ItemCountChange";

    //! 背包中物品详细信息发生改变， 参数  int uId
    public const string Event_Equip_BagItemInfoChange = "Com_Equip_BagItemInfoChange";

    //! 背包中物品详细信息重置 
    public const string Event_Equip_BagItemInfoReset = "Com_Equip_BagItemInfoReset";

    //! 购买成功， 参数，int uEquipId
    public const string Event_Equip_BuyItemDone = "Com_Equip_BuyItemDone";

    //! 背包中物品耐久发生改变， 参数  int uId（装备uid） Define.Pos_Type Pos（装备所在位置）
    public const string Event_Equip_NaijiuChange = "Com_Equip_NaijiuChange";

    /// <summary>
    /// No parameter contract is written for this key; check its senders before relying on any
    /// payload.
    /// </summary>
    public const string Event_Equip_UserRewardBox = "Com_Equip_UserRewardBox";

    /// <summary>
    /// Like the key above, this key has no stated payload, so any listener must accept whatever the
    /// sender passes.
    /// </summary>
    public const string Event_Equip_UserRandomFeed = "Com_Equip_UserRandomFeed";

    //! 场景解锁， 参数， int scene uId
    public const string Event_Scene_Unlocked = "Com_Scene_Unlocked";

    //! 成就状态发生变化， 参数，uint dwId achi Id, uint dwState 成就状态
    public const string Event_Achi_State_Changed = "Com_Achi_StateChanged";

    //! 图鉴类成就状态会发生变化， 参数， int achid
    public const string Event_Atlas_State_Changed = "Com_Atlas_StateChanged";

    //! 图鉴类成就领取回调
    public const string Event_Atlas_Achiment_GetReward = "Com_AtlasAchimentGetReward";

    //! 日常任务状态发生了变化，参数，DayTaskInfo task，
    public const string Event_Task_StateChanged = "Com_TaskStateChanged";

    /// <summary>
    /// This key sits next to Event_Task_StateChanged but has its own value, so a listener for one
    /// never receives the other.
    /// </summary>
    public const string Event_Task_CountChanged = "Com_TaskCountChanged";

    //! 设置音乐开关， 参数， bool    true 为播放， false 为停止
    public const string Event_Setting_Music = "Com_Setting_Music"; 

    //! 设置背景音效开关， 参数， bool   true 为播放， false 为停止
    public const string Event_Setting_Sound = "Com_Setting_Sound";

    //! 设置震动功能开关（iPhone）
    public const string Event_Setting_Vibrator = "Com_Setting_Vibrator";

    //! 移除鱼缸
    public const string Event_AquaList_Remove = "Com_AquaListRemove";

    //! 场景切换（钓鱼->副本），参数（sceneId）场景id
    public const string Event_Scene_Changed = "Com_Scene_Changed";

    //! 主界面任务刷新
    public const string Event_MainTask_Refresh = "Com_MainTaskRefresh";

    //! 商店类型发生变化， 参数， int    Define.Shop_Type
    public const string Event_Shop_State_Changed = "Com_ShopStateChanged";

    //! 强化失败， 参数无
    public const string Event_Strengthen_Failed = "Com_StrengthenFailed";

    //! 活动中， 参数  int Activ_Id 活动id
    public const string Event_Active_Activing = "Com_Active_Activing";
    
    //! 宝箱活动关闭
    public const string Event_Active_Close = "Com_Active_Close";

    //! 宝箱活动中购买成功
    public const string Event_ActiveBox_Buy = "Com_ActiveBoxBuy";

    //! 活动状态发生改变
    public const string Event_Active_ActiveStateChanged = "Com_Active_ActiveStateChanged";

    //! 在指引过程中钓鱼计数改变， 参数 int count
    public const string Event_Newbie_FishingCountChange = "Com_NewbieFishingCountChange";

    //! 开启神秘商店Scene
    public const string Event_MySterious_SceneOpen = "Com_MySteriousSceneOpen";
    
    //! 神秘商店钓到鱼， 参数  fishUid
    public const string Event_MySterious_FishingFish = "Com_MySteriousFishingFish";

    //! 开启钓鱼花费， 参数int cost
    public const string Event_MySterious_FishingCost = "Com_MySteriousFishingCost";

    //! 试炼竞技场下一关， 参数 layer 关卡
    public const string Event_Trial_Next_Level = "Com_TrialNextLevel";

    //! 试炼竞技场通关后奖励领取成功，参数 layer 关卡
    public const string Event_Trial_Level_Reward = "Com_TrialLevelReward";

    //! 试炼竞技场关卡重置
    public const string Event_Trial_Level_Reset = "Com_TrialLevelReset";

    //! 播放广告视频　参数　Define.VEDIO_TYPE  type
    public const string Event_Ads_PlayVedio = "Com_AdsPlayVedio";


    #endregion


    #region 数据

    //! 开始钓鱼
    public const string Event_Start_Fishing = "Dat_StartFishing";

    #endregion


    #region 全局消息

    //! 全局提示框， 参数 GameLogic.CUser
    public const string Event_Global_Notify_User = "Com_GlobalNotifyUser";

    //! 全局提示框， 参数 Sring  内容
    public const string Event_Global_Notify_Msg = "Com_GlobalNotifyMsg";

    #endregion


    #region System Event
    /// <summary>
    /// 钓鱼成功
    /// </summary>
    public const string Event_Fishing_Success = "Sys_FishingSuccess";

    /// <summary>
    /// 钓鱼失败
    /// </summary>
    public const string Event_Fishing_Fail = "Sys_Fishing_Fail";

    /// <summary>
    /// 成功添加到鱼缸中
    /// </summary>
    public const string Event_Fish_To_Aqua = "Sys_FishToAqua";

    /// <summary>
    /// 成功购买装备
    /// </summary>
    public const string Event_Buy_In_Shop = "Sys_BuyInShop";

    /// <summary>
    /// 成功购买鱼缸
    /// </summary>
    public const string Event_Buy_Aqua = "Sys_BuyAqua";

    /// <summary>
    /// 成功扩容鱼缸
    /// </summary>
    public const string Event_Expan_Aqua = "Sys_ExpanAqua";

    /// <summary>
    /// 替换装备
    /// </summary>
    public const string Event_Change_Equip = "Sys_ChangeEquip";

    /// <summary>
    /// 强化装备
    /// </summary>
    public const string Event_Strengthen_Equip = "Sys_StrengthenEquip";

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public const string Event_Open_Box = "Sys_OpenBox";

    /// <summary>
    /// 使用体力
    /// </summary>
    public const string Event_Using_Strength = "Sys_UsingStrength";

    /// <summary>
    /// 购买体力
    /// </summary>
    public const string Event_Buy_Strength = "Sys_BuyStrength";

    /// <summary>
    /// 玩家升级
    /// </summary>
    public const string Event_Level_Up = "Sys_LevelUp";

    /// <summary>
    /// 触发技能——愤怒技能
    /// </summary>
    public const string Event_Anger_Skill = "Sys_AngerSkill";

    /// <summary>
    /// 触发技能——吸附技能
    /// </summary>
    public const string Event_Drag_Skill = "Sys_DragSkill";

    /// <summary>
    /// 触发技能——连击技能
    /// </summary>
    public const string Event_Combo_Skill = "Sys_ComboSkill";

    /// <summary>
    /// 获得金币总量
    /// </summary>
    public const string Event_Gold_GetTotal = "Sys_GoldGetTotal";

    /// <summary>
    /// 获得钻石总量
    /// </summary>
    public const string Event_Diamond_GetTotal = "Sys_DiamondGetTotal";

    /// <summary>
    /// 副本难度切换
    /// </summary>
    public const string Event_Scene_Change_Difc = "Sys_SceneChangeDifc";

    /// <summary>
    /// 进入钓鱼副本购买金币关卡
    /// </summary>
    public const string Event_Shop_Buy_Gold = "Sys_ShopBuyGold";

    /// <summary>
    /// 喂食
    /// </summary>
    public const string Event_Equip_Feed = "Sys_EquipFeed";

    /// <summary>
    /// 试炼模式挑战次数
    /// </summary>
    public const string Event_Trial_Count = "Sys_TrialCount";
    #endregion

    #region 网络事件
    /// <summary>
    /// This is the only key in the network region, and its value starts with Net_. Keep that prefix
    /// for new network keys so they stay apart from the Com_ and Sys_ ones.
    /// </summary>
    public const string Net_Use_ExchangeCode = "Net_UseExchangeCode";
    #endregion
}
