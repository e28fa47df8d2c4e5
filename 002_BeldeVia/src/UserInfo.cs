/// <summary>
/// Static, process-wide record of tutorial progress. It holds the current step of the whole lesson,
/// the previous lesson, one current step for each sub-lesson, the guide stage and a dialog flag.
/// Each step is stored as an int and read or written through a property that casts to and from its
/// enum, so callers work with enum values and every scene sees the same state. Nothing here resets
/// these values; they last until changed.
/// </summary>
public class UserInfo
{
    /// <summary>
    /// The lesson starts at LessonFishingOnce, value 6 by its position in LessonInGame.
    /// </summary>
    private static int __eCurrLesson_InGame = (int) LessonInGame.LessonFishingOnce;
    /// <summary>
    /// The other steps start at 0, the first member of their enum: Summary, EnterShop, Start or
    /// ComboSummary. The previous lesson starts at LessonCasting.
    /// </summary>
    private static int __eCurrLesson_InGameCasting;
    private static int __eCurrLesson_InGameEquip;
    private static int __eCurrLesson_InGameDragging;
    private static int __eCurrLesson_InGamePowerZone;
    private static int __eCurrLesson_InGameReeling;
    private static int __eCurrLesson_InGameStun;
    private static int __ePrevLesson_InGame;
    public static BeginnerGuide eBeginnerGuide = BeginnerGuide.GuideEnd;
    /// <summary>
    /// Defaults to false; nothing in this class sets it.
    /// </summary>
    public static bool IsLessonDialogShow;

    public static LessonInGameCasting eCurrLesson_InGameCasting
    {
        get
        {
            return (LessonInGameCasting) __eCurrLesson_InGameCasting;
        }
        set
        {
            // The casts check nothing, so any int, including one outside the enum, is stored and
            // read back as it is.
            __eCurrLesson_InGameCasting = (int) value;
        }
    }

    public static LessonInGameEquip eCurrLesson_InGameEquip
    {
        get
        {
            return (LessonInGameEquip) __eCurrLesson_InGameEquip;
        }
        set
        {
            __eCurrLesson_InGameEquip = (int) value;
        }
    }

    public static LessonInGameDraggin eCurrLesson_InGameDragging
    {
        get
        {
            return (LessonInGameDraggin) __eCurrLesson_InGameDragging;
        }
        set
        {
            __eCurrLesson_InGameDragging = (int) value;
        }
    }

    public static LessonInGamePowerZone eCurrLesson_InGamePowerZone
    {
        get
        {
            return (LessonInGamePowerZone) __eCurrLesson_InGamePowerZone;
        }
        set
        {
            __eCurrLesson_InGamePowerZone = (int) value;
        }
    }

    public static LessonInGameReeling eCurrLesson_InGameReeling
    {
        get
        {
            return (LessonInGameReeling) __eCurrLesson_InGameReeling;
        }
        set
        {
            __eCurrLesson_InGameReeling = (int) value;
        }
    }

    public static LessonInGameStun eCurrLesson_InGameStun
    {
        get
        {
            return (LessonInGameStun) __eCurrLesson_InGameStun;
        }
        set
        {
            __eCurrLesson_InGameStun = (int) value;
        }
    }

    public static LessonInGame eCurrLesson_InGame
    {
        get
        {
            return (LessonInGame) __eCurrLesson_InGame;
        }
        set
        {
            __eCurrLesson_InGame = (int) value;
        }
    }

    public static bool LessonEnd
    {
        get
        {
            // Compared on the stored int, so this is true only when the lesson was set to
            // LessonEnd, value 9.
            return __eCurrLesson_InGame == (int) LessonInGame.LessonEnd;
        }
    }

    public static LessonInGame ePrevLesson_InGame
    {
        get
        {
            return (LessonInGame) __ePrevLesson_InGame;
        }
        set
        {
            __ePrevLesson_InGame = (int) value;
        }
    }

    public enum BeginnerGuide
    {
        LessonInGame,
        WorldMapGuide,
        GuideEnd
    }

    /// <summary>
    /// Members are numbered by position from 0, so reordering or inserting one changes the number
    /// each step is stored as.
    /// </summary>
    public enum LessonInGame
    {
        LessonCasting,
        LessonReeling,
        LessonEquip,
        LessonDragging,
        LessonPowerZone,
        LessonStun,
        LessonFishingOnce,
        LessonFishingFail,
        LessonFishingSuccess,
        LessonEnd
    }

    public enum LessonInGameCasting
    {
        Summary,
        HitPoint,
        Casting,
        Complete,
        /// <summary>
        /// Max comes last, so its value equals the count of steps before it: 4 here.
        /// </summary>
        Max
    }

    public enum LessonInGameDraggin
    {
        Start,
        FreeFighting,
        PauseFighting,
        PreSummary,
        PostSummary,
        Summary,
        HighTension,
        LowTension,
        Fighting,
        Jerking,
        JerkingOK,
        Reeling,
        ReelingOK,
        Complete,
        Max
    }

    public enum LessonInGameEquip
    {
        EnterShop,
        Introduce,
        Select,
        Detail,
        Buy,
        Equip,
        Desc,
        Back,
        Complete,
        Max
    }

    public enum LessonInGamePowerZone
    {
        Start,
        Find,
        PostFind,
        PreIntro,
        Intro,
        Fail,
        Success01,
        Success02,
        Summary,
        PostSummary,
        PreExPowerZone1,
        PreExPowerZone2,
        ExPowerZone,
        Max
    }

    public enum LessonInGameReeling
    {
        Summary,
        ReelPressOn,
        ReelPressOff,
        Start,
        Fighting,
        HighTension,
        LowTension,
        Complete,
        Max
    }

    public enum LessonInGameStun
    {
        ComboSummary,
        Summary,
        InduceCombo,
        FirstCombo,
        Combo,
        PostCombo,
        PreRealFighting,
        RealFighting,
        Use,
        Reeling,
        ReelingOK,
        Complete,
        Reward,
        Max
    }
}
