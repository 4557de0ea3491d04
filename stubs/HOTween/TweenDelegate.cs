// Stand-in for the HOTween tween library's callback type (Holoville.HOTween.Core).
namespace Holoville.HOTween.Core;

public class TweenDelegate
{
    public delegate void TweenCallback();
}
