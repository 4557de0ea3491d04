using UnityEngine;

public class MustKillCheck : MonoBehaviour
{
    private void OnTriggerEnter(Collider col)
    {
        if (!PlayerController.Instance.IsMustKillong)
            return;

        // Only colliders tagged Item are expected to carry an ItemBase.
        if (col.CompareTag("Item"))
        {
            var temp = col.GetComponent<ItemBase>();
            temp.MustKillEffect(PlayerController.Instance.curMustkill);
        }
    }
}
