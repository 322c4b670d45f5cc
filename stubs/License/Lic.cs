// Stands in for license.dll, the outside licence check that ClassDLMS.DeviceConnect uses: it refuses every licence file (no provider key ships).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace License
{
    public enum LicState
    {
        VALID,
        FILE_NOT_FOUND,
        INVALID,
        WRONG_PRODUCT,
        WRONG_MACHINE,
        EXPIRED,
    }

    /// <summary>
    /// Licence file check. A licence file holds the lines Product=, Machine=, Expire=yyyy-MM-dd and
    /// Signature= (Base64 RSA-SHA256 over the first three lines, made by the provider). It is valid
    /// only when the signature verifies with the provider's public key, the product and this
    /// machine match and the date has not passed. No provider key ships with this build, so every
    /// licence file is refused as INVALID. When the check fails, a request file (.Rawx beside the
    /// licence) with the product and machine is written for the provider.
    /// </summary>
    public class Lic
    {
        /// <summary>The provider's RSA public key (XML); none is shipped.</summary>
        private const string ProviderPublicKeyXml = "";

        private readonly string productId;

        public Lic(string productId)
        {
            this.productId = productId;
        }

        public static string MachineId
        {
            get
            {
                using (SHA256 sha = SHA256.Create())
                    return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()))).Replace("-", "").Substring(0, 16);
            }
        }

        public LicState ReadLicenceFile(string path, ref int dayLeft)
        {
            dayLeft = 0;
            LicState state = Check(path, ref dayLeft);
            if (state != LicState.VALID)
            {
                try
                {
                    File.WriteAllText(Path.ChangeExtension(path, ".Rawx"), "Product=" + productId + "\r\nMachine=" + MachineId + "\r\n");
                }
                catch (Exception)
                {
                }
            }
            return state;
        }

        private LicState Check(string path, ref int dayLeft)
        {
            if (!File.Exists(path))
                return LicState.FILE_NOT_FOUND;
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    fields[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            string product, machine, expire, signature;
            DateTime expireDate;
            if (!fields.TryGetValue("Product", out product) || !fields.TryGetValue("Machine", out machine)
                || !fields.TryGetValue("Expire", out expire) || !fields.TryGetValue("Signature", out signature)
                || !DateTime.TryParseExact(expire, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out expireDate))
                return LicState.INVALID;
            if (!VerifySignature("Product=" + product + "\nMachine=" + machine + "\nExpire=" + expire, signature))
                return LicState.INVALID;
            if (product != productId)
                return LicState.WRONG_PRODUCT;
            if (machine != MachineId)
                return LicState.WRONG_MACHINE;
            dayLeft = (int)(expireDate - DateTime.Today).TotalDays;
            if (dayLeft < 0)
                return LicState.EXPIRED;
            return LicState.VALID;
        }

        private static bool VerifySignature(string content, string signature)
        {
            if (ProviderPublicKeyXml.Length == 0)
                return false;
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(ProviderPublicKeyXml);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(content), CryptoConfig.MapNameToOID("SHA256"), Convert.FromBase64String(signature));
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string GetDescription(LicState state)
        {
            switch (state)
            {
                case LicState.VALID: return "Licence is valid.";
                case LicState.FILE_NOT_FOUND: return "The licence file does not exist.";
                case LicState.WRONG_PRODUCT: return "The licence is for another product.";
                case LicState.WRONG_MACHINE: return "The licence is for another computer.";
                case LicState.EXPIRED: return "The licence has expired.";
                default: return "Invalid licence file.";
            }
        }
    }
}
