/*
 * State and identifier enumerations for fishing play: casting, fighting, landing, camera, rod,
 * reel, line, lure, loading, tutorial and result phases, plus weather and effect states. Many
 * reserve -1 (Invalid, InvalidState or Nil) for no state and start their real states at 0, and
 * several end in a Max or MAX member whose value equals the count of states from 0. A struct
 * groups the results of a map load, and parameterless delegates name update and animation
 * handlers.
 */
using UnityEngine;

public enum AquaFishState
{
    MoveFree = 0,
    Show,
    Hide
};

public enum BigFishAddition
{
    Miss = 0,
    Great,
    Perfect,
    Retry
};

/// <summary>
/// Members come in Start/ongoing pairs, six pairs from StartDayTime 0 to NightToNextDay 11, so Max
/// is 12.
/// </summary>
public enum DAY_NIGHT_CYCLE
{
    Invalid = -1,
    StartDayTime = 0,
    DayTime,
    StartDayToSunset,
    DayToSunset,
    StartSunsetTime,
    SunsetTime,
    StartSunsetToNight,
    SunsetToNight,
    StartNightTime,
    NightTime,
    StartNightToNextDay,
    NightToNextDay,
    Max
};

/// <summary>
/// Nil -1 means no loop; the cycles run from Fighting1StepCycle 0 to DirectionalJumpCycle 9, with
/// no closing count member.
/// </summary>
public enum FIGHTING_LOOPSTATE
{
    Nil = -1,
    Fighting1StepCycle = 0,
    Fighting2StepCycle,
    Fighting3StepCycle,
    GroggyCycle,
    TempGroggyCycle,
    StunCycle,
    JerkingFail1Cycle,
    JerkingFail2Cycle,
    RunAwayCycle,
    DirectionalJumpCycle
};

/// <summary>
/// ReelingCombo01 to ReelingCombo05 hold the consecutive values 1 to 5; MSG_MAX is 15, the number
/// of messages before it.
/// </summary>
public enum FIGHTING_MSG
{
    OverTensionGage = 0,
    ReelingCombo01,
    ReelingCombo02,
    ReelingCombo03,
    ReelingCombo04,
    ReelingCombo05,
    LongRun,
    LongRun2,
    LongRun3,
    LongRun4,
    GrabOK,
    JustMissedOne,
    Groggy,
    RotatationCombo,
    TurnOverHPPotion,
    MSG_MAX
};

public enum FIREWORKS_STATE
{
    Invalid = -1,
    Idle = 0,
    Start,
    Play,
    Stop
};

/// <summary>
/// Unlike most enums here, Nil is 0, so a default-initialised field already reads Nil.
/// </summary>
public enum FISHINFO_STATE
{
    Nil = 0,
    In,
    Out,
    Down
};

/// <summary>
/// Each tutorial variant sits just before its normal state and is one less than it: TutReady 2 and
/// Ready 3, TutFighting 11 and Fighting 12, TutLanding 13 and Landing 14. Init 0 is the default
/// value.
/// </summary>
public enum FISHING_STATE
{
    Init = 0,
    FirstReady,
    TutReady,
    Ready,
    Casting,
    TutWaiting,
    Waiting,
    Loading,
    Hooking,
    TutBraking,
    Braking,
    TutFighting,
    Fighting,
    TutLanding,
    Landing,
    PostLanding,
    LineBreaking,
    LineBreakingNoti,
    LooseTension,
    Retry,
    BigFishLanding,
    NamedPreLineBreaking
};

/// <summary>
/// MAX is 5, the count of animation kinds from Swim at 0.
/// </summary>
public enum FISH_ANI_TYPE
{
    Swim = 0,
    Jump,
    Splash,
    Struggling,
    Jump_high,
    MAX
};

public enum FISH_DIR
{
    Right = 0,
    Left
};

public enum FISH_GOFPATICLE_TYPE
{
    NONE_GODFISH = 0,
    FIRST_GODFISH,
    SECOND_GODFISH,
    THIRD_GODFISH
};

public enum FISH_LIFTING_TYPE
{
    LIFTING_READY = 0,
    LIFTING1,
    END_LIFTING
};

/// <summary>
/// The closing member is lowercase max, value 5; InvalidState -1 lies outside the 0 to 4 range.
/// </summary>
public enum FISH_ROTATE
{
    InvalidState = -1,
    Go = 0,
    Big_turn,
    Short_turn,
    U_turn_pre,
    U_turn,
    max
};

/// <summary>
/// max is 4, counting Up, Down, Escape and Escape_post.
/// </summary>
public enum FISH_SPEED
{
    InvalidState = -1,
    Up = 0,
    Down,
    Escape,
    Escape_post,
    max
};

/// <summary>
/// States run from Ready 0 to NamedPreLineBreaking 26 with no count member, so range checks cannot
/// rely on a trailing Max here.
/// </summary>
public enum FISH_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle,
    BiteLure,
    RunAway,
    PreFighting,
    Fighting,
    PreJumping,
    Jumping,
    PostJumping,
    PreLanding,
    Struggling,
    Landing,
    Lifting,
    WhiteOut,
    Hanging,
    PostHanging,
    LineBreaking,
    Teasing,
    TeasingRecursive,
    TeasingPreJump,
    TeasingJump,
    TeasingPostJump,
    Retry,
    GiveUp,
    Flee,
    PostFlee,
    NamedPreLineBreaking
};

public enum FISH_SWIM
{
    Small = 0,
    Normal,
    Big
};

public enum FISH_TYPE
{
    Angle = 0,
    Middle,
    Long,
    Big
};

public enum FishState
{
    Green = 0,
    Orange,
    RedAway,
    Jump,
    Tired
};

public enum GAME_MISSION_STATE
{
    Invalid = -1,
    Idle = 0,
    Present,
    Success,
    Fail,
    Complete
};

/// <summary>
/// Normal is 0, so an unset mode field reads Normal.
/// </summary>
public enum INGAME_MODE
{
    Normal = 0,
    Contest,
    Battle,
    Tutorial,
    Named,
    God
};

public enum INPUT_DRAG_STATE
{
    Invalid = -1,
    Begin = 0,
    Dragging,
    Judge,
    End
};

public enum LANDING_PANEL_STATE
{
    InvalidState = -1,
    Idle = 0,
    LandingInfo,
    CountLength
};

public enum LENS_EFF_STATE
{
    Invalid = -1,
    Idle = 0,
    StartLensEffect,
    LensEffect,
    EndLensEffect
};

public enum LIGHTNING_STATE
{
    Invalid = -1,
    Idle = 0,
    StartBolt,
    StartLightning,
    Lightning,
    EndLightning,
    Max
};

public enum LINE_STATE
{
    InvalidState = -1,
    Ready = 0,
    Straight,
    Curve,
    CurveCalc,
    CurveToStraight,
    LerpCurveToStraight,
    LineBreaking,
    PostLineBreaking,
    Landing,
    Retry
};

public enum LINE_STYLE
{
    Nil = 0,
    Up,
    Down,
    Shake,
    End
};

/// <summary>
/// Max is 17; the steps run from LoadMissionReq 0 to PostLoadComplete 16, so adding one to a value
/// yields the next declared step.
/// </summary>
public enum LOADING_STATE
{
    InvalidState = -1,
    LoadMissionReq = 0,
    LoadInGameCamera,
    LoadSound,
    LoadWaterReq,
    LoadWaterWaiting,
    LoadMap,
    LoadRod,
    LoadReel,
    LoadCastingBar,
    LoadLure,
    LoadEffect,
    LoadLine,
    LoadFishReq,
    LoadFishWaiting,
    LoadEtc,
    LoadMissionData,
    PostLoadComplete,
    Max
};

public enum LURE_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle,
    Casting,
    PostCasting,
    EmitParticle,
    Waiting,
    StopAnimate,
    Retry
};

public enum MAIN_CAM_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle,
    CastLookUp,
    CastLookDown,
    PerfectCasting,
    Waiting,
    PostWaiting,
    FishChase,
    PostFishChase,
    ZoomInOut,
    Landing,
    LandingLookDown,
    LandingLookUp,
    Retry,
    BigFishLookYaw,
    BigFishReady,
    BigFishLookDown,
    BigFishLookUp,
    NamedFailZoomInOut
};

public enum MAIN_PANEL_CTRL
{
    LineBreak = 0,
    LeftDir,
    RightDir,
    StunDir,
    ReelEffect
};

public enum OVERTENSION_ANI_STATE
{
    InvalidState = -1,
    OverTension = 0,
    PostOverTension
};

public enum POWERZONE_ANI_STATE
{
    InvalidState = -1,
    PowerZone = 0,
    PostPowerZone
};

public enum ParticleEffType
{
    FallInWater = 0,
    Circlewise,
    MoveHor,
    Rewind,
    Jump
};

public enum RADIALBLUR_STATE
{
    InvalidState = -1,
    Idle = 0,
    SpeedUp,
    SpeedDown
};

/// <summary>
/// Here Nil is -1, while in REEL_STATE Nil is 0; a default REEL_BTN_STATE field therefore reads
/// Idle, not Nil.
/// </summary>
public enum REEL_BTN_STATE
{
    Nil = -1,
    Idle = 0,
    Press,
    Release,
    ReleaseOff,
    Drag
};

/// <summary>
/// Nil is 0 and the default; the states run to Retry at 22 with no count member.
/// </summary>
public enum REEL_STATE
{
    Nil = 0,
    Ready,
    ReadyToCast,
    Pointer_Show,
    Pointer_Hit,
    Cast_Ok,
    Casting,
    HitWater,
    WaitHook,
    Hooking,
    Active,
    PressActive,
    ActiveScaleUp,
    ActiveScaleDown,
    Inactive,
    Draging,
    DragingBack,
    Shaking,
    PowerOk,
    PowerBack,
    PowerShaking,
    PowerEnd,
    Retry
};

public enum ROD_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle,
    WindUp,
    Casting,
    PostCasting,
    Waiting,
    Hooking,
    Pulling,
    Landing,
    LineBreaking,
    Straighten,
    Vibrating,
    PostVibrating,
    ContinuePulling,
    ReleasePulling,
    Jerking,
    PostJerking,
    Retry
};

/// <summary>
/// End is an ordinary state at 8, not a count of states.
/// </summary>
public enum STUN_DAMAGE_STATE
{
    Invalid = -1,
    Idle = 0,
    Increase,
    Decrease,
    Full,
    WaitForUnlock,
    WaitForIgnition,
    Ignition,
    Active,
    End
};

public enum TENSION_PANEL_STATE
{
    Idle = 0,
    BringIn,
    Dismiss
};

public enum TENSION_WARNING_STATE
{
    Idle = 0,
    Safe,
    Low,
    High,
    Dismiss
};

public enum TRAIN_STATE
{
    Invalid = -1,
    Idle = 0,
    Start,
    MoveLeft,
    MoveRight,
    Stop,
    Wait
};

/// <summary>
/// Max is 29, the number of tutorial UI states from Idle 0 to HideBlackScreen 28.
/// </summary>
public enum TUTORIAL_UI_STATE
{
    Idle = 0,
    Reset,
    Start,
    Complete,
    HitGage,
    Casting,
    Reeling,
    ReelingOK,
    EnterShop,
    SelectItem,
    ItemDetail,
    ItemPopup,
    CloseShop,
    PauseFighting,
    Fighting,
    GoalGagePoint,
    TensionWarning,
    DirJump,
    DirJumpOK,
    StunGage,
    InputStun,
    StunOK,
    Boost,
    BoostOK,
    ShowReelButton,
    HideReelButton,
    SafeTension,
    ShowBlackScreen,
    HideBlackScreen,
    Max
};

/// <summary>
/// NullTimerID 0 is the default; the two particle timers are 1 and 2.
/// </summary>
public enum TimerID
{
    NullTimerID = 0,
    TimerID_ParticleEff_FallInWater,
    TimerID_ParticleEff_Circle
};

public enum UIGameState
{
    Wait = 0,
    Ready,
    Start,
    In,
    FishFly,
    Success,
    ReSet,
    BreakAway,
    BreakLine_PowerEmpty,
    BreakLine_PowerFull,
    ReStart
};

public enum UNDERWATER_STATE
{
    InvalidState = -1,
    Idle = 0,
    Ready,
    ReadyToFlee,
    Flee,
    EndAngle,
    Disappear
};

/// <summary>
/// Copied on assignment as a struct; a default instance holds null for the id string and both
/// objects.
/// </summary>
public struct MapLoaderResult
{
    public string strMapID;
    public GameObject goMap;
    public GameObject goBoat;
}

/// <summary>
/// Each of these nine delegates takes no arguments and returns nothing, so any such method fits;
/// being internal, they are visible only inside this assembly.
/// </summary>
internal delegate void LoadingFunc();
internal delegate void OverTensionAniFunc();
internal delegate void PowerZoneAniFunc();
internal delegate void SetFishRotaeFunc();
internal delegate void SetFishSpeedFunc();
internal delegate void TensionWarningFunc();
internal delegate void UpdateFightingCycleFunc();
internal delegate void UpdateFishFunc();
internal delegate void UpdateFishSpeedFunc();
