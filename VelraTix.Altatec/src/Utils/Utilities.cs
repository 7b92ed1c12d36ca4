using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace VelraTix.Altatec.Utils;

/// <summary>
/// Key derivation and the per-product, per-CDB files that remember an ALTATEC activation and the
/// last bound CDB between runs (under LocalApplicationData\VelraTix\Altatec\&lt;product id&gt;).
/// </summary>
public static class Utilities
{
    private static string ProductFolder(string productKey) =>
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VelraTix", "Altatec", productKey);

    public static string RetrieveMachineName() => Environment.MachineName;

    /// <summary>
    /// The external party key sent with every request: an MD5 digest of the product id. It
    /// identifies the supplier and is not a secret-strength hash.
    /// </summary>
    public static string InsecureHash(string value) =>
        Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(value)));

    /// <summary>
    /// The password form AuthenticateExternalUser and AddAPIUser carry: the SHA-256 digest of the
    /// password, base64-encoded, so the plain password never leaves the machine.
    /// </summary>
    public static string EncryptPassword(string password) =>
        Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(password)));

    public static string ActivationFilePath(string productKey, string cdb) =>
        Path.Combine(ProductFolder(productKey), $"{cdb}.activated");

    public static void CreateActivationFile(string path)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, DateTimeOffset.UtcNow.ToString("O", CultureInfo.InvariantCulture));
    }

    public static void PersistBoundCdb(string productKey, int cdb)
    {
        var path = Path.Combine(ProductFolder(productKey), "bound-cdb");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, cdb.ToString(CultureInfo.InvariantCulture));
    }

    public static bool TryLoadBoundCdb(string productKey, out int cdb)
    {
        cdb = 0;
        var path = Path.Combine(ProductFolder(productKey), "bound-cdb");
        return File.Exists(path)
            && int.TryParse(File.ReadAllText(path).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out cdb);
    }
}
