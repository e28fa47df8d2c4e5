namespace BeldeVia.Ui
{
    /// <summary>
    /// Data a view is bound to.
    /// </summary>
    public class LBaseModel
    {
    }
}
