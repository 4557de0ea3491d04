/// <summary>
/// Checks exchange codes offline. A code is 14 characters of [a-z0-9]: the first 2 are its type,
/// the last 2 its check, written as 2 base-36 digits (high digit first) of
/// sum((i + 1) * value(code[i]), i = 0..11) mod 1296, where value is the base-36 value of a
/// character ('0'..'9' = 0..9, 'a'..'z' = 10..35).
/// </summary>
public static class ExchangeCodeTool
{
    private const string Digits = "0123456789abcdefghijklmnopqrstuvwxyz";

    /// <summary>
    /// True when the code has 14 characters and its last 2 match the check of its first 12.
    /// </summary>
    public static bool CheckExchangeCode(string code)
    {
        if (code.Length != 14)
        {
            return false;
        }
        int sum = 0;
        for (int i = 0; i < 12; i++)
        {
            sum += (i + 1) * Digits.IndexOf(code[i]);
        }
        sum %= 1296;
        return code[12] == Digits[sum / 36] && code[13] == Digits[sum % 36];
    }

    /// <summary>
    /// True when the player already redeemed a code of the same type (same first 2 characters).
    /// </summary>
    public static bool CheckPlayerHasGetOneTypeCode(string code)
    {
        foreach (string saved in SingletonBase<PlayerData>.Instance.GetExchangeCodes())
        {
            if (saved.Length >= 2 && string.CompareOrdinal(saved, 0, code, 0, 2) == 0)
            {
                return true;
            }
        }
        return false;
    }
}
