using System;
using CarrierBilling;

namespace PayBuild
{
    /// <summary>
    /// Pays through the carrier billing SDK.
    /// </summary>
    public class PayBuildPayManage : SingletonBase<PayBuildPayManage>
    {
        /// <summary>
        /// Looks up the pay code of payId in PayBuildPayCodeData and asks the SDK to pay it;
        /// callBack gets "Success" when paid, else "Fail".
        /// </summary>
        public void Pay(int payId, Action<string> callBack)
        {
            string payCode = PayBuildPayCodeData.Instance.GetPayCode(payId);
            BillingSdk.Pay(payCode, paid => callBack(paid ? "Success" : "Fail"));
        }
    }
}
