/// <summary>
/// Item kinds for the daily store, counting upward from NONE at zero.
/// </summary>
public enum DAILYSTORE_ITEMTYPE
{
    NONE = 0,
    CASH = 1,
    GOLD,
    ENERGE,
    GOLDKEY,
    SILVERKEY
};
