/// <summary>
/// Enumerations naming UI choices and states: dialog mode, layout, input and speaker, banner and
/// main-screen kinds, fish traits and tags, item categories, notifications, equipment tabs, quality
/// colours, task, quest and fish-book states, gacha steps, shop slots, scene steps and top-bar
/// targets. Most start at 0, so a default field takes the first member; the exceptions start at -1
/// with an empty member.
/// </summary>
public enum DIALOG_MODE
{
    FirstStage = 0,
    Tut_Main,
    Tut_InGame,
    WorldMap,
    PreQuest,
    PostQuest,
    CUSTOM
};

public enum Dialog_ContentPlace
{
    Left = 0,
    Right,
    Center
};

public enum Dialog_InputType
{
    Nil = 0,
    Default,
    BlackScreen,
    OtherObject
};

/// <summary>
/// Nil is -1, so a default field reads Angel_Large, not Nil.
/// </summary>
public enum Dialog_NpcType
{
    Nil = -1,
    Angel_Large = 0,
    Angel_Small,
    Eva,
    ThunderBro,
    WaterMan,
    BlackHill,
    MaterWang
};

public enum Dialog_Style
{
    Full = 0,
    Float,
    Warning,
    Info
};

public enum EBannerShowType
{
    eNone = 0,
    eNormal,
    eFishing
};

public enum EDayTime
{
    eDay = 0,
    eDusk,
    eNight
};

/// <summary>
/// eStart 0 and eEnd 10 bracket the nine traits eAgile 1 to eExp 9, so a loop from eStart + 1 to
/// below eEnd visits each trait once.
/// </summary>
public enum EFishFeature
{
    eStart = 0,
    eAgile,
    eSlow,
    eMild,
    eViolent,
    eLotBlood,
    eLesBlood,
    eGold,
    eElite,
    eExp,
    eEnd
};

public enum EFishTagType
{
    eBoss = 0,
    eBig,
    eNewRec,
    eNewFish,
    eRare
};

/// <summary>
/// eAll 0 is first, so an unset category reads eAll; Other is 10.
/// </summary>
public enum EItemType
{
    eAll = 0,
    eRod,
    eReel,
    eBait,
    eLine,
    eItem,
    eCurrency,
    eBook,
    eKey,
    eRewardBox,
    Other
};

public enum EMainUiType
{
    eMain = 0,
    eStart,
    eFishing
};

public enum EMoveType
{
    eX = 0,
    eY
};

public enum ENotifyEventType
{
    eOnce = 0,
    eTask,
    eAchievement,
    eAtlas,
    eRwardBox,
    eAquaFish,
    eStrength,
    eAtlasDiffcult
};

public enum EQUIP_UI_EVENT
{
    TapShop = 0,
    TapKeys,
    TapLure,
    TapLine,
    TapRod,
    TapReel,
    TapBooster1,
    TapBooster2,
    TapBooster3
};

public enum EQUIP_UI_STATE
{
    Nil = 0,
    In,
    Out,
    InActive,
    HideAfterDismiss
};

/// <summary>
/// Ordered from eWhite 0 to eOrange 4, so a numeric comparison follows that order.
/// </summary>
public enum EQualityColor
{
    eWhite = 0,
    eGreen,
    eBlue,
    ePurple,
    eOrange
};

public enum ETaskStateType
{
    eFinished = 0,
    eProcessing,
    eGetReward
};

public enum FEVER_ANITYPE
{
    NONE = 0,
    MOVE,
    SCALE,
    ALPHA,
    COLOR
};

/// <summary>
/// None -1 lies outside the 0 to 2 states, so a default field reads Enable.
/// </summary>
public enum FishBookRewardUIState
{
    None = -1,
    Enable = 0,
    Disable,
    Complete
};

public enum FishBookState
{
    Collecting = 0,
    PreRewardComplete,
    RewardComplete
};

public enum GachaBoxName
{
    Ticket = 0,
    Gold,
    Cash
};

public enum GachaIconAniStep
{
    START_ICON_ANI = 0,
    MOVE_ICON_ANI,
    END_ICON_ANI,
    STOP_ICON_ANI
};

public enum LandingSuccessEvent
{
    ShowBegin = 0,
    Show,
    Share,
    Sell,
    Aqua,
    Hide,
    ContestTimeover
};

public enum LEBackGroundClickType
{
    eNone = 0,
    eOutSide
};

public enum LEButtonEffectMoveType
{
    eX = 0,
    eY,
    eXY
};

public enum LENotifyType
{
    eCommon = 0,
    eSystem,
    eData
};

public enum LEPageDirection
{
    eLeftRight = 0,
    eUpDown
};

public enum LEPageMoveDir
{
    eLeft = 0,
    eRight,
    eUp,
    eDown
};

public enum LEStarOrderType
{
    Front2Back = 0,
    Back2Front,
    Mid2WidthSide,
    Mid2HeightSide
};

public enum LEViewType
{
    eConst = 0,
    eView,
    eDialog,
    eEffect
};

/// <summary>
/// Gold is 0, so an unset price type reads Gold.
/// </summary>
public enum PriceType
{
    Gold = 0,
    Shell,
    Cash
};

/// <summary>
/// The three daily slots are CurrDailyQuest1 2 to CurrDailyQuest3 4, so slot n is CurrDailyQuest1
/// plus n - 1; for slot 3 that gives 2 + 2 = 4.
/// </summary>
public enum QUEST_MODE
{
    Invalid = -1,
    Default = 0,
    CurrMainQuest,
    CurrDailyQuest1,
    CurrDailyQuest2,
    CurrDailyQuest3,
    Complete,
    MainAllComplete
};

public enum QuestType
{
    Invalid = -1,
    Main = 0,
    Daily
};

/// <summary>
/// Nil 0 and End 10 bracket the scenes Logo 1 to Credit 9.
/// </summary>
public enum SCENE_PROC
{
    Nil = 0,
    Logo,
    Intro,
    MainMenu,
    Option,
    WorldMap,
    InGame,
    iQuarium,
    Gacha,
    Credit,
    End
};

/// <summary>
/// Max is 3, the count of slot kinds.
/// </summary>
public enum ShopSlot
{
    Normal = 0,
    Empty,
    Add,
    Max
};

/// <summary>
/// None is last at 6 rather than 0, so a default field reads Gacha.
/// </summary>
public enum TopbarUIType
{
    Gacha = 0,
    Aqua,
    FishBook,
    MailBox,
    Shop,
    Bag,
    None
};
