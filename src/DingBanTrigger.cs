/*
 * Forwards a player's trigger entry to the parent's DingBan component by calling its Action.
 */
using UnityEngine;

public class DingBanTrigger : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            transform.parent.GetComponent<DingBan>().Action();
        }
    }
}
