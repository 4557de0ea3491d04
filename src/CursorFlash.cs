/*
 * Blinks a yellow TextMesh cursor by chaining two HOTween colour tweens, each starting the other
 * when it completes. Disabling kills the tweens on the mesh, which ends the loop.
 */
using UnityEngine;
using Holoville.HOTween;
public class CursorFlash : MonoBehaviour
{
    private TextMesh Cursor;
    void OnEnable()
    {
        Cursor = this.gameObject.GetComponent<TextMesh>();
        // Alpha starts at 0, so the first tween fades the cursor in from invisible.
        Cursor.color = new Color(211.0f/255.0f, 184f/255.0f, 28/255.0f,0);
        FlashToShow();
    }
    void OnDisable()
    {
        HOTween.Kill(Cursor);
    }
    private void FlashToShow()
    {
        HOTween.To(Cursor, 0.8f, new TweenParms().Prop("color", new Color(211.0f / 255.0f, 184f / 255.0f, 28 / 255.0f, 1)).OnComplete(FlashToHide));
    }
    private void FlashToHide()
    {
        HOTween.To(Cursor, 0.5f, new TweenParms().Prop("color", new Color(211.0f / 255.0f, 184f / 255.0f, 28 / 255.0f, 0)).OnComplete(FlashToShow));
    }
}
