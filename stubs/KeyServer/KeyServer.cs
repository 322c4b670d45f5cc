// Stands in for the HES key server that the meter-key forms call over REST: it answers their key
// requests from a small key table, each key wrapped (RFC 3394) with a transport key of the table
// (the label asked for, or for a crypto set the first) and crypto-set keys signed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;

namespace KeyServer
{
    /// <summary>
    /// The key table: the user the server accepts, the transport keys by label, the meter keys by
    /// device, role and key type, and the P-256 key that signs the keys of a crypto-set reply.
    /// File lines: "user=name;password", "transport=label;kek hex", "key=device;role;key type;key
    /// hex", "signkey=private key hex"; "#" starts a comment.
    /// </summary>
    public class KeyTable
    {
        public string User = "";
        public string Password = "";
        public readonly Dictionary<string, byte[]> Transport = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, byte[]> Keys = new Dictionary<string, byte[]>();
        public byte[] SigningKey;

        public static KeyTable Load(string path)
        {
            KeyTable t = new KeyTable();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.Length == 0 || line.StartsWith("#") || eq < 0)
                    continue;
                string[] f = line.Substring(eq + 1).Split(';');
                switch (line.Substring(0, eq))
                {
                    case "user": t.User = f[0]; t.Password = f[1]; break;
                    case "transport": t.Transport[f[0]] = Hex(f[1]); break;
                    case "key": t.Keys[Id(f[0], f[1], f[2])] = Hex(f[3]); break;
                    case "signkey": t.SigningKey = Hex(f[0]); break;
                }
            }
            return t;
        }

        public static string Id(string device, string role, string keyType)
        {
            return device + ";" + role + ";" + keyType;
        }

        public static byte[] Hex(string s)
        {
            s = s.Trim();
            byte[] b = new byte[s.Length / 2];
            for (int i = 0; i < b.Length; i++)
                b[i] = Convert.ToByte(s.Substring(2 * i, 2), 16);
            return b;
        }
    }

    /// <summary>
    /// Answers one request body. Two request shapes are served, as the forms send them: one key
    /// per request ({deviceSerialNumber, keyRole, keyType, keyChannel, exportKeyLabel}), answered
    /// with the wrapped key in Base64 and the Base64 SHA-1 fingerprint of the clear key; and a
    /// list ({getKeyBlkRecList: [{deviceId, keyType, roleId, keyLabel}]}), answered with a result
    /// code and the wrapped key in hex per entry.
    /// </summary>
    public class KeyService
    {
        private readonly KeyTable table;

        public KeyService(KeyTable keyTable)
        {
            table = keyTable;
        }

        public bool Authorized(string authorization)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(table.User + ":" + table.Password));
            return authorization != null && authorization.Trim() == expected;
        }

        /// <summary>
        /// Returns the reply and its HTTP status.
        /// </summary>
        public JObject Answer(string body, out int status)
        {
            status = 200;
            JObject req = JObject.Parse(body);
            if (req["getKeyBlkRecList"] is JArray list)
            {
                JArray res = new JArray();
                foreach (JObject rec in list)
                {
                    string device = (string)rec["deviceId"], role = (string)rec["roleId"], type = (string)rec["keyType"];
                    byte[] wrapped = Wrap(device, role, type, (string)rec["keyLabel"], out byte[] key);
                    res.Add(new JObject(new JProperty("resultCode", wrapped == null ? "NOT_FOUND" : "OK"), new JProperty("deviceId", device),
                        new JProperty("keyType", type), new JProperty("roleId", role),
                        new JProperty("wrappedKey", wrapped == null ? "" : BitConverter.ToString(wrapped).Replace("-", ""))));
                }
                return new JObject(new JProperty("globalResultCode", "OK"), new JProperty("getKeyBlkResList", res));
            }
            string label = (string)req["exportKeyLabel"];
            byte[] w = Wrap((string)req["deviceSerialNumber"], (string)req["keyRole"], (string)req["keyType"], label, out byte[] clear);
            if (w == null)
            {
                status = 404;
                return new JObject(new JProperty("error", "no key for this device, role, key type and label"));
            }
            string fingerprint;
            using (SHA1 sha1 = SHA1.Create())
                fingerprint = Convert.ToBase64String(sha1.ComputeHash(clear));
            return new JObject(new JProperty("encryptedDeviceKeyValue", Convert.ToBase64String(w)), new JProperty("clearDeviceKeyFingerprint", fingerprint),
                new JProperty("exportKeyLabel", label), new JProperty("deviceKeyLengthBytes", clear.Length));
        }

        /// <summary>
        /// A crypto-set request (GET .../{device}/{cryptoSet}): every key of the device for that
        /// role, wrapped with the first transport key of the table and signed (ECDSA P-256 with
        /// SHA-256, DER) over the wrapped bytes with the signing key. Null when the device has none.
        /// </summary>
        public JObject AnswerCryptoSet(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            if (parts.Length < 2 || table.Transport.Count == 0 || table.SigningKey == null)
                return null;
            string device = Uri.UnescapeDataString(parts[parts.Length - 2]), role = Uri.UnescapeDataString(parts[parts.Length - 1]);
            string label = table.Transport.Keys.First();
            JArray keys = new JArray();
            foreach (KeyValuePair<string, byte[]> kv in table.Keys.Where(k => k.Key.StartsWith(device + ";" + role + ";")))
            {
                byte[] wrapped = new RFC3394.KeyWrapAlgorithm(table.Transport[label]).WrapKey(kv.Value);
                keys.Add(new JObject(new JProperty("id", Guid.NewGuid().ToString()), new JProperty("type", kv.Key.Split(';')[2]),
                    new JProperty("key", Convert.ToBase64String(wrapped)), new JProperty("signature", Convert.ToBase64String(Sign(wrapped))),
                    new JProperty("version", 1), new JProperty("status", "ACTIVE")));
            }
            if (keys.Count == 0)
                return null;
            return new JObject(new JProperty("cryptoSet", new JObject(new JProperty("id", Guid.NewGuid().ToString()), new JProperty("label", role), new JProperty("keys", keys))),
                new JProperty("keyEncryptionKeyLabel", label), new JProperty("signingCertificate", ""));
        }

        /// <summary>
        /// The public key of the signing key as "04" + X + Y in hex.
        /// </summary>
        public string PublicKeyHex()
        {
            X9ECParameters curve = ECNamedCurveTable.GetByName("P-256");
            return table.SigningKey == null ? "" : BitConverter.ToString(curve.G.Multiply(new BigInteger(1, table.SigningKey)).Normalize().GetEncoded(false)).Replace("-", "");
        }

        /// <summary>
        /// DER signature whose r and s each take 32 bytes (33 with a leading zero), as readers of
        /// fixed-size halves expect; a shorter one is made again.
        /// </summary>
        private byte[] Sign(byte[] content)
        {
            X9ECParameters curve = ECNamedCurveTable.GetByName("P-256");
            ECDsaSigner signer = new ECDsaSigner();
            signer.Init(true, new ECPrivateKeyParameters(new BigInteger(1, table.SigningKey), new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H)));
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(content);
            while (true)
            {
                BigInteger[] rs = signer.GenerateSignature(hash);
                byte[] r = rs[0].ToByteArray(), sv = rs[1].ToByteArray();
                if (r.Length < 32 || sv.Length < 32)
                    continue;
                List<byte> der = new List<byte> { 0x02, (byte)r.Length };
                der.AddRange(r);
                der.Add(0x02);
                der.Add((byte)sv.Length);
                der.AddRange(sv);
                der.InsertRange(0, new byte[] { 0x30, (byte)der.Count });
                return der.ToArray();
            }
        }

        /// <summary>
        /// The key wrapped with the label's transport key; null when either is not in the table.
        /// </summary>
        private byte[] Wrap(string device, string role, string keyType, string label, out byte[] key)
        {
            key = null;
            if (label == null || !table.Transport.TryGetValue(label, out byte[] kek) || !table.Keys.TryGetValue(KeyTable.Id(device, role, keyType), out key))
                return null;
            return new RFC3394.KeyWrapAlgorithm(kek).WrapKey(key);
        }
    }

    public static class Program
    {
        /// <summary>
        /// KeyServer [port] [key table]: listens on http://127.0.0.1:port/ (8089 and keytable.txt
        /// beside the program by default) until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            string path = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keytable.txt");
            KeyService service = new KeyService(KeyTable.Load(path));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Key server on http://127.0.0.1:" + port + "/ with " + path);
            // The crypto-set key form takes this as its certificate: "Test_" and the key.
            Console.WriteLine("Signing public key: Test_" + service.PublicKeyHex());
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                int status = 200;
                string reply;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    if (!service.Authorized(ctx.Request.Headers["Authorization"]))
                    {
                        status = 401;
                        reply = "{\"error\":\"unauthorized\"}";
                    }
                    else if (ctx.Request.HttpMethod == "GET")
                    {
                        JObject set = service.AnswerCryptoSet(ctx.Request.Url.AbsolutePath);
                        status = set == null ? 404 : 200;
                        reply = set == null ? "{\"error\":\"no keys for this device and crypto set\"}" : set.ToString();
                    }
                    else
                    {
                        reply = service.Answer(body, out status).ToString();
                    }
                }
                catch (Exception ex)
                {
                    status = 400;
                    reply = new JObject(new JProperty("error", ex.Message)).ToString();
                }
                Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " -> " + status);
                byte[] data = Encoding.UTF8.GetBytes(reply);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = data.Length;
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }
    }
}
