/*
 * Attached to a clickable object, it requests payment PayID when the object is clicked and logs
 * the result text followed by the ID.
 */
using UnityEngine;
using PayBuild;

public class PayTest : MonoBehaviour
{
    public int PayID;

    void Start()
    {

    }
    
    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        PayBuildPayManage.Instance.Pay(PayID, PaySuccess);
    }

    public void PaySuccess(string Result)
    {
        Debug.Log("Pay " + Result + PayID);
    }
}
