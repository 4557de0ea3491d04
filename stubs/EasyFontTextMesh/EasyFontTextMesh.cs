// Stand-in for the EasyFontTextMesh text component: keeps the text and its colours as properties
// (so HOTween can tween them by name). Nothing is drawn.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
    public Color FontColorTop { get; set; } = Color.white;
    public Color FontColorBottom { get; set; } = Color.white;
    public Color OutlineColor { get; set; }
    public Color ShadowColor { get; set; }
    public bool EnableShadow { get; set; }
    public bool EnableOutline { get; set; }
}
