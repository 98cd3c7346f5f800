using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

/// <summary>Hides the tool's own strings from a reader. They are not decoded here: each text comes
/// back unchanged.</summary>
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}

public static class Extensions
{
    /// <summary>Removes each of the values from the text; null stays null.</summary>
    public static string ReplaceByEmpty(string text, string[] values)
    {
        if (text == null) return null;
        foreach (var value in values)
        {
            text = text.Replace(value, "");
        }
        return text;
    }

    public static string[] Split(this string text, string separator, StringSplitOptions options)
    {
        return text.Split(new[] { separator }, options);
    }

    /// <summary>RSA with a key kept in the named key container, so a later run can decrypt.</summary>
    public static string EncryptRSA(this string text, string key)
    {
        using (var rsa = OpenRSA(key))
        {
            return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }
    }

    public static string DecryptRSA(this string text, string key)
    {
        using (var rsa = OpenRSA(key))
        {
            return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }
    }

    private static RSACryptoServiceProvider OpenRSA(string key)
    {
        var container = new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? "Obsalin" : key };
        return new RSACryptoServiceProvider(container) { PersistKeyInCsp = true };
    }
}

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>Hides the tool's own strings from a reader; not decoded here: the text comes
        /// back unchanged.</summary>
        public static string CoreHelper(string text)
        {
            return text;
        }

        public static string Left(string s, int n)
        {
            return s.Length <= n ? s : s.Substring(0, n);
        }

        public static string Right(string s, int n)
        {
            return s.Length <= n ? s : s.Substring(s.Length - n);
        }

        /// <summary>The text between the first start and the end that follows it, else "".</summary>
        public static string GetBetween(string s, string start, string end)
        {
            int from = s.IndexOf(start);
            if (from < 0) return "";
            from += start.Length;
            int to = s.IndexOf(end, from);
            return to < 0 ? "" : s.Substring(from, to - from);
        }

        /// <summary>Writes the phone's last digits into the x's of a format such as {44xxxxxxxxxx}.
        /// Gives "" when the phone has too few digits, or when filterInitial names initials and the
        /// digits after the prefix start with none of them. A format with no x leaves the phone as
        /// it is.</summary>
        public static string FormatPhone(string phone, string format, string filterInitial)
        {
            int count = format.Count(c => c == 'x');
            if (count == 0) return phone;
            string digits = new string(phone.Where(char.IsDigit).ToArray());
            if (digits.Length < count) return "";
            digits = digits.Substring(digits.Length - count);
            var initials = filterInitial.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (initials.Length > 0 && !initials.Any(i => digits.StartsWith(i))) return "";
            var result = new StringBuilder();
            int next = 0;
            foreach (char c in format.Replace("{", "").Replace("}", ""))
            {
                result.Append(c == 'x' ? digits[next++] : c);
            }
            return result.ToString();
        }
    }
}
