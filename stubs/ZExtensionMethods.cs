// Stand-in for Z.ExtensionMethods, which is not served here: the string extensions this plug-in
// calls, in the global namespace.
using System;
using System.Security.Cryptography;
using System.Text;

public static class StringExtensions
{
    /// <summary>
    /// The text between the first before and the next after; "" when either is missing.
    /// </summary>
    public static string GetBetween(this string @this, string before, string after)
    {
        int start = @this.IndexOf(before, StringComparison.Ordinal);
        if (start < 0)
            return "";
        start += before.Length;
        int end = @this.IndexOf(after, start, StringComparison.Ordinal);
        return end < 0 ? "" : @this.Substring(start, end - start);
    }

    public static string ReplaceByEmpty(this string @this, params string[] values)
    {
        foreach (string value in values)
            @this = @this.Replace(value, "");
        return @this;
    }

    public static string[] Split(this string @this, string separator, StringSplitOptions option)
    {
        return @this.Split(new[] { separator }, option);
    }

    /// <summary>
    /// Decrypts base64 text with the RSA key kept in the key container named by key.
    /// </summary>
    public static string DecryptRSA(this string @this, string key)
    {
        using (var rsa = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key }))
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(@this), false));
    }
}
