using UnityEngine;

/// <summary>
/// Base of every UI box that UIController shows and hides.
/// </summary>
public abstract class UIBoxBase : MonoBehaviour
{
    public abstract void Init();
    public abstract void Show();
    public abstract void Hide();
    public abstract void Back();
}
