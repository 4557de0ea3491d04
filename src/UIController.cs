using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows and hides the UI boxes and sends the Escape key to the current box's Back().
/// </summary>
public class UIController : MonoSingletonBase<UIController>
{
    /// <summary>
    /// The boxes indexed by (int)UIBoxType; a box the scene lacks stays null.
    /// </summary>
    public UIBoxBase[] boxes = new UIBoxBase[Enum.GetValues(typeof(UIBoxType)).Length];

    /// <summary>
    /// The box that gets the Escape key.
    /// </summary>
    public UIBoxType curBoxType;

    /// <summary>
    /// The shown boxes, the latest last.
    /// </summary>
    private readonly List<UIBoxType> shownBoxes = new List<UIBoxType>();

    public void Init()
    {
        foreach (UIBoxBase box in boxes)
        {
            if (box != null)
            {
                box.Init();
            }
        }
    }

    /// <summary>
    /// Shows the box and makes it the current one.
    /// </summary>
    public void Show(UIBoxType type)
    {
        boxes[(int)type].Show();
        shownBoxes.Remove(type);
        shownBoxes.Add(type);
        curBoxType = type;
    }

    /// <summary>
    /// Takes the box off the shown boxes (the boxes call it from their own Hide, so it does not
    /// hide the box). When it was the current box, the latest shown box left becomes current.
    /// </summary>
    public void Hide(UIBoxType type)
    {
        shownBoxes.Remove(type);
        if (type == curBoxType && shownBoxes.Count > 0)
        {
            curBoxType = shownBoxes[shownBoxes.Count - 1];
        }
    }

    void Update()
    {
        if (Input.GetKeyDown("escape") && shownBoxes.Contains(curBoxType))
        {
            boxes[(int)curBoxType].Back();
        }
    }
}
