// Stand-in for the DOTween library: the callback type that LBaseUi hands to its UI actions.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
