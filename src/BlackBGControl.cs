using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

/// <summary>
/// The black background behind dialogs: its own GameObject, faded in and out through alpha.
/// </summary>
public class BlackBGControl : MonoSingletonBase<BlackBGControl>
{
    /// <summary>
    /// The background's opacity, tweened by HOTween.
    /// </summary>
    public float alpha;

    /// <summary>
    /// Shows the background at depth 19, fading to alpha 0.5 over 0.3 s, with the Dialog layer.
    /// </summary>
    public void ShowBlackBG()
    {
        ShowBlackBG(19, 0.3f, 0.5f, EventLayer.Dialog);
    }

    /// <summary>
    /// Activates the background, fades it to the alpha over the time and sets the event layer.
    /// </summary>
    public void ShowBlackBG(int depth, float seconds, float alpha, EventLayer layer)
    {
        gameObject.SetActive(true);
        HOTween.Kill(this);
        HOTween.To(this, seconds, new TweenParms().Prop("alpha", alpha));
        EventLayerController.Instance.SetEventLayer(layer);
    }

    /// <summary>
    /// Fades the background out over the time, then deactivates it and calls the callback if any.
    /// </summary>
    public void HideBlackBG(float seconds = 0.3f, TweenDelegate.TweenCallback callback = null)
    {
        HOTween.Kill(this);
        HOTween.To(this, seconds, new TweenParms().Prop("alpha", 0f).OnComplete(() =>
        {
            gameObject.SetActive(false);
            if (callback != null)
            {
                callback();
            }
        }));
    }
}
