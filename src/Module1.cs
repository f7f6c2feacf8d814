/*
 * Each method XORs every character of a string with a key and returns a new string, so applying
 * the same key twice restores the input.
 */
using System.Reflection;
using System.Text;

internal class Module1
{
    public static string SERT(string e, int n)
    {
        // Callers from another assembly get null instead of a result.
        if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName)
        {
            return null;
        }
        StringBuilder stringBuilder = new StringBuilder();
        string text = e;
        for (int num = 0; num < text.Length; num++)
        {
            char c = text[num];
            // Casting to char keeps only the low 16 bits of n.
            stringBuilder.Append((char)(c ^ n));
        }
        return stringBuilder.ToString();
    }

    public static string XorDecode(string text, string key)
    {
        StringBuilder result = new StringBuilder();
        for (int index = 0; index < text.Length; index++)
        {
            // The key repeats through index % key.Length, so an empty key throws
            // DivideByZeroException on non-empty text.
            result.Append((char)(text[index] ^ key[index % key.Length]));
        }
        return result.ToString();
    }

    public static string XorEncode(string text, string key)
    {
        StringBuilder result = new StringBuilder();
        for (int index = 0; index < text.Length; index++)
        {
            // The body is identical to XorDecode, so encoding and decoding with one key are
            // inverses.
            result.Append((char)(text[index] ^ key[index % key.Length]));
        }
        return result.ToString();
    }
}
