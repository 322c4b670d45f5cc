// Stands in for the HES key server that the meter-key forms call over REST: it answers their key
// requests from a small key table, each key wrapped (RFC 3394) with the transport key of the label
// asked for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace KeyServer
{
    /// <summary>
    /// The key table: the user the server accepts, the transport keys by label and the meter keys
    /// by device, role and key type. File lines: "user=name;password", "transport=label;kek hex",
    /// "key=device;role;key type;key hex"; "#" starts a comment.
    /// </summary>
    public class KeyTable
    {
        public string User = "";
        public string Password = "";
        public readonly Dictionary<string, byte[]> Transport = new Dictionary<string, byte[]>();
        public readonly Dictionary<string, byte[]> Keys = new Dictionary<string, byte[]>();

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
