/// <summary>
/// Named scene constants and static helpers that load a scene by name and remember the last name
/// requested. The name-based IsIn flags read that remembered name. It changes only through these Go
/// methods and starts empty, so every one of those flags is false until one of the methods runs.
/// </summary>
public class UnityScene
{
    public const string Achievement = "AchievementScene";

    public const string Aquarium = "iQuariumV2Scene";

    public const string Credit = "CreditScene";

    public const string First = "FirstScene";

    public const string Gacha = "GachaV2Scene";

    public const string InGame = "InGameScene";

    public const string MailBox = "MailBoxScene";

    public const string Main = "MainTitleScene";

    public const string Option = "OptionScene";

    public const string World = "WorldMapScene";

    /// <summary>
    /// Set before each load; a scene reached without these methods leaves the old value in place.
    /// </summary>
    private static string currentSceneName = string.Empty;

    public static void Escape()
    {
    }

    /// <summary>
    /// The only way to record World, which has no dedicated method; any other string is passed to
    /// LoadLevel as it is.
    /// </summary>
    public static void Go(string scene)
    {
        UnityScene.currentSceneName = scene;
        // Application.LoadLevel looks the scene up by the name listed in the build settings.
        UnityEngine.Application.LoadLevel(scene);
    }

    public static void GoAchievement()
    {
        UnityScene.currentSceneName = Achievement;
        UnityEngine.Application.LoadLevel(Achievement);
    }

    public static void GoAquarium()
    {
        UnityScene.currentSceneName = Aquarium;
        UnityEngine.Application.LoadLevel(Aquarium);
    }

    public static void GoCredit()
    {
        UnityScene.currentSceneName = Credit;
        UnityEngine.Application.LoadLevel(Credit);
    }

    public static void GoFirst()
    {
        UnityScene.currentSceneName = First;
        UnityEngine.Application.LoadLevel(First);
    }

    public static void GoGacha()
    {
        UnityScene.currentSceneName = Gacha;
        UnityEngine.Application.LoadLevel(Gacha);
    }

    public static void GoGame()
    {
        UnityScene.currentSceneName = InGame;
        UnityEngine.Application.LoadLevel(InGame);
    }

    public static void GoMailBox()
    {
        UnityScene.currentSceneName = MailBox;
        UnityEngine.Application.LoadLevel(MailBox);
    }

    public static void GoMain()
    {
        UnityScene.currentSceneName = Main;
        UnityEngine.Application.LoadLevel(Main);
    }

    public static void GoOption()
    {
        UnityScene.currentSceneName = Option;
        UnityEngine.Application.LoadLevel(Option);
    }

    /// <summary>
    /// These flags compare currentSceneName with their scene; IsInGame checks for the fishing scene's
    /// manager instead.
    /// </summary>
    public static bool IsInAqua
    {
        get
        {
            // Exact, case-sensitive string comparison.
            return UnityScene.currentSceneName == Aquarium;
        }
    }

    public static bool IsInGame
    {
        get
        {
            // True while the manager instance exists, whatever name was last recorded.
            return SceneMgr_InGame.Instance != null;
        }
    }

    public static bool IsInMailBox
    {
        get
        {
            return UnityScene.currentSceneName == MailBox;
        }
    }

    public static bool IsInMainTitle
    {
        get
        {
            return UnityScene.currentSceneName == Main;
        }
    }

    public static bool IsInOption
    {
        get
        {
            return UnityScene.currentSceneName == Option;
        }
    }

    public static bool IsInWorldMap
    {
        get
        {
            return UnityScene.currentSceneName == World;
        }
    }
}
