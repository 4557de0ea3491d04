/*
 * While the player is in must-kill state, passes the current kind to each Item-tagged collider
 * this trigger touches.
 */
using UnityEngine;

public class MustKillCheck : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (!PlayerController.Instance.IsMustKilling)
            return;

        if (col.CompareTag("Item"))
        {
            col.GetComponent<ItemBase>().MustKillEffect(PlayerController.Instance.curMustkill);
        }
    }
}
