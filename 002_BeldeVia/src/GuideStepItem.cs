/// <summary>
/// One step of the beginner guide.
/// </summary>
public class GuideStepItem
{
}
