/// <summary>
/// Identifiers for tutorial guidance: the kind of marker shown, the ordered steps of the first-play
/// guide, partial guide kinds, and button indices within the main, item and power-up views, plus a
/// callback type that takes one guide step. In each enum that ends with eEnd, eEnd's value equals
/// the number of zero-based members before it, so it can bound a loop over them.
/// </summary>
public enum EGuideItemType
{
    eArrow = 0,
    eHand,
    eDialog,
    eEmpty
};

/// <summary>
/// eEnd is 46, one past the last step, eBtnBack at 45.
/// </summary>
public enum EGuideType
{
    eStart = 0,
    eBtnStart,
    eReel,
    eReelThrow,
    eBarRight,
    eBarMid,
    eFishing,
    eFishingAgain,
    eReel2,
    eReelThrow2,
    eBarRight2,
    eCombo,
    eAnger,
    eFishing2,
    eFishFinish,
    eEquipBar,
    eEquipIcon,
    eEquipShop,
    eEquipShopIcon,
    eEquipShopBuy,
    eEquipEquip,
    eBack2Fishing,
    eReel3,
    eReelThrow3,
    eContinueAgain,
    eReel4,
    eReelThrow4,
    eFailEquipIcon,
    eEquipBagIcon,
    eEquipStrengthen,
    eStrengthenButton,
    eCloseStrengthen,
    eBack2Fishing2,
    eRetry,
    eReel5,
    eReelThrow5,
    eBtnToAqua,
    eBtnAqua,
    eBtnTabAqua,
    eBtnExpand,
    eBtnOk,
    eBtnBack2,
    eBtnBox,
    eBtnFree,
    eBtnClickFree,
    eBtnBack,
    eEnd
};

public enum EPartGuideType
{
    eNone = 0,
    eUiOpen,
    eNewDifc,
    eFishing,
    eTaskMainView,
    eTaskItemView,
    eTaskPowerUpView
};

/// <summary>
/// eNone is -1, outside the button indices that run from eBtnBack 0 to eBtnStrength 13; eEnd is 14.
/// </summary>
public enum ETaskGuideItemView
{
    eNone = -1,
    eBtnBack = 0,
    eTabBtnLeft,
    eTabBtnRod,
    eTabBtnReel,
    eTabBtnBait,
    eTabBtnLine,
    eTabBtnOther,
    eTabBtnDown,
    eTabBtnBag,
    eTabBtnShop,
    eTargetItem,
    eBtnBuyEquip,
    eBtnWearEquip,
    eBtnStrength,
    eEnd
};

public enum ETaskGuideMainView
{
    eMainStart = 0,
    eBtnBag,
    eBtnShop,
    eBtnWorld,
    eBtnAqua,
    eBtnTask,
    eBtnSaidItem,
    eBtnSaidItemRod,
    eBtnSaidItemReel,
    eBtnSaidItemBait,
    eBtnSaidItemLine,
    eBtnBack,
    eEnd
};

/// <summary>
/// Same scheme on a smaller scale: eNone -1, buttons 0 to 2, eEnd 3.
/// </summary>
public enum ETaskGuidePowerUpView
{
    eNone = -1,
    eTabBtnLeft = 0,
    eTabBtnStrength,
    eBtnStrength,
    eEnd
};

/// <summary>
/// Callback type that receives one GuideStepItem and returns nothing.
/// </summary>
public delegate void GuideCallBack(GuideStepItem item);
