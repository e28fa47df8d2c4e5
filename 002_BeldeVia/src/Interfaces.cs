/// <summary>
/// Contracts shared across the game: playback control, manager start-up, active UI items with an
/// id, current item and condition check, network packets exposing command id, length and bytes, and
/// a platform bridge for vibration, toasts, dialogs, login, payment, ads, language and version
/// data, plus three callback delegate types.
/// </summary>
public interface IAnimation
{
    void Play();
    void Stop();
    void Pause();
}

public interface IManager
{
    void Init();
}

public interface IUIActive
{
    int Id { get; set; }
    UiActiveItem NowItem { get; set; }
    void onUpdate();
    void onInit();
    void onRemoved();
    void SetItem(UiActiveItem item);
    bool IsActiving();
    bool CheckCondition();
}

public interface LIPacket
{
    int CmdId { get; }
    int Length { get; }
    byte[] PacketBytes { get; }
}

public interface LIPlatUtils
{
    void Init();
    /// <summary>
    /// Two overloads: a pattern of durations with a count, or a single duration.
    /// </summary>
    void Vibrator(long[] times, int count);
    void Vibrator(long time);
    void ShowToast(string str);
    void ShowDialog(string title, string str);
    void Login();
    void LoginOut();
    void Pay(string param);
    void SdkInit();
    bool CheckLoginState();
    void SdkExit();
    void OnPause();
    void OnResume();
    void ShowAds(string param);
    string GetPayData();
    string GetCustomData();
    string GetVersionName();
    int GetVersionCode();
    string GetLanguage();
}

public delegate void LCallAction();
public delegate void PlatCallBack(string json);
public delegate void TimeExecute();
