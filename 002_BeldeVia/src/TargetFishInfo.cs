/// <summary>
/// The fish on the line, set by the fishing scene.
/// </summary>
public class TargetFishInfo
{
    public static LCfgFishData currentFish;
    public static float m_fFishLength;
}
