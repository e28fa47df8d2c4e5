/// <summary>
/// The item an active UI element shows.
/// </summary>
public class UiActiveItem
{
}
