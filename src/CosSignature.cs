using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Signs a bucket URL for a GET of its path with the COS query-string signature (HMAC-SHA1).
/// SecretId and SecretKey are settings the host sets.
/// </summary>
public static class CosSignature
{
    public static string SecretId;
    public static string SecretKey;
    // How long a signed URL stays valid, from now.
    public static long ValidSeconds = 3600;

    public static string Create(string url)
    {
        long start = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        string keyTime = start + ";" + (start + ValidSeconds);
        string signKey = HmacHex(SecretKey, keyTime);
        string httpString = "get\n" + new Uri(url).AbsolutePath + "\n\n\n";
        string stringToSign = "sha1\n" + keyTime + "\n" + Hex(SHA1.HashData(Encoding.UTF8.GetBytes(httpString))) + "\n";
        string signature = HmacHex(signKey, stringToSign);
        return url + "?q-sign-algorithm=sha1&q-ak=" + SecretId + "&q-sign-time=" + keyTime + "&q-key-time=" + keyTime
            + "&q-header-list=&q-url-param-list=&q-signature=" + signature;
    }

    static string HmacHex(string key, string text)
    {
        return Hex(HMACSHA1.HashData(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(text)));
    }

    static string Hex(byte[] bytes)
    {
        return Convert.ToHexString(bytes).ToLowerInvariant();
    }
}
