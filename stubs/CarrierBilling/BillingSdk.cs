// Stand-in for the carrier billing SDK: takes a pay request and answers at once. There is no
// carrier here, so it answers unpaid unless a test sets AnswerPaid.
using System;
using UnityEngine;

namespace CarrierBilling;

public static class BillingSdk
{
    /// <summary>
    /// The only way to make Pay answer paid; only a test may set it.
    /// </summary>
    public static bool AnswerPaid;

    public static string LastPayCode { get; private set; }

    public static void Pay(string payCode, Action<bool> onResult)
    {
        LastPayCode = payCode;
        Debug.Log("BillingSdk.Pay " + payCode + ": " + (AnswerPaid ? "paid" : "unpaid"));
        onResult(AnswerPaid);
    }
}
