/// <summary>
/// Bounds of the tackle figures; each min is below its max.
/// </summary>
public class EquipData
{
    public const float fTensionConst = 10f; // tension gauge per unit of power
    public const float fSecPowerMin = 1f; // power per second, lower bound
    public const float fSecPowerMax = 50f; // power per second that gives the highest ratios
    public const float fGearRatioMin = 0.5f;
    public const float fGearRatioMax = 2f;
    public const float fInvGearRatioMin = 0.2f;
    public const float fInvGearRatioMax = 1f;
}
