// The meter stand-in's COSEM object table, loaded from its data file (MeterStandIn.xml): GET, SET and ACTION on the objects,
// keeping what a client sets, with the methods that act on the table (clock, registers, profiles, calendar, disconnect control,
// script tables, prepayment).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace MeterStandIn
{
    /// <summary>A GET/SET/ACTION refused with a data-access-result or action-result of the standard (by its codec name).</summary>
    class AccessError : Exception
    {
        public AccessError(string result) : base(result) { }
    }

    class CosemObject
    {
        public int ClassId, Version, Methods;
        public string Ln;
        public bool Listed;
        /// <summary>Where an image transfer object's device fetches an initiated image itself (the data file's Fetch), or null.</summary>
        public string Fetch;
        /// <summary>Attribute values as the codec's XML of one COSEM value.</summary>
        public SortedDictionary<int, string> Attr = new SortedDictionary<int, string>();
        /// <summary>The attributes the data file gives as NullData: they keep a value of any type that a client sets.</summary>
        public HashSet<int> AnyType = new HashSet<int>();
    }

    class Meter
    {
        public string Password;
        readonly List<CosemObject> objects = new List<CosemObject>();
        /// <summary>The image an image transfer object was given so far, by the object's logical name.</summary>
        readonly Dictionary<string, Image> images = new Dictionary<string, Image>();
        TimeSpan clockOffset;
        string presetTime;

        public static string V(string type, string hex) { return "<" + type + " Value=\"" + hex + "\" />"; }
        public static string S(params string[] items) { return List("Structure", items); }
        public static string A(params string[] items) { return List("Array", items); }
        static string List(string type, IEnumerable<string> items)
        {
            return "<" + type + " Qty=\"" + items.Count().ToString("X4") + "\">" + string.Concat(items) + "</" + type + ">";
        }
        public static XmlElement Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }
        static string Value(XmlNode n) { return ((XmlElement)n).GetAttribute("Value"); }

        static string DateTimeHex(DateTime t)
        {
            return t.Year.ToString("X4") + t.Month.ToString("X2") + t.Day.ToString("X2") + (((int)t.DayOfWeek + 6) % 7 + 1).ToString("X2")
                + t.Hour.ToString("X2") + t.Minute.ToString("X2") + t.Second.ToString("X2") + "00" + "8000" + "00";
        }

        /// <summary>A date-time octet string without wildcards, or null.</summary>
        static DateTime? ParseDateTime(string hex)
        {
            if (hex.Length != 24) return null;
            byte[] b = Codec.Bytes(hex);
            int year = b[0] << 8 | b[1];
            if (year == 0xFFFF || b[2] > 12 || b[3] > 31 || b[5] > 23 || b[6] > 59 || b[7] > 59 || b[2] == 0 || b[3] == 0) return null;
            return new DateTime(year, b[2], b[3], b[5], b[6], b[7]);
        }

        /// <summary>A capture time whose date is unspecified (year FFFF, month or day FF, as a freeze is scheduled: FFFF FF FF at
        /// 00:00 each day, FFFF FF 01 the first of each month): the last time of the device's clock that it names, as its last
        /// freeze took it. Any other value stays.</summary>
        string LastFreeze(string hex)
        {
            byte[] b = Codec.Bytes(hex.Length == 24 ? hex : "");
            if (b.Length == 0 || b[0] != 0xFF && b[2] != 0xFF && b[3] != 0xFF || b[5] > 23 || b[6] > 59 || b[7] > 59) return hex;
            DateTime now = DateTime.Now + clockOffset;
            for (DateTime t = now.Date.AddHours(b[5]).AddMinutes(b[6]).AddSeconds(b[7]); t > now.AddYears(-1); t = t.AddDays(-1))
                if (t <= now && (b[0] == 0xFF || (b[0] << 8 | b[1]) == t.Year) && (b[2] == 0xFF || b[2] == t.Month) && (b[3] == 0xFF || b[3] == t.Day))
                    return DateTimeHex(t);
            return hex;
        }

        /// <summary>"0.0.1.0.0.255" as the codec's hex logical name.</summary>
        public static string Obis(string dotted)
        {
            return string.Concat(dotted.Split('.').Select(p => int.Parse(p).ToString("X2")));
        }

        /// <summary>The objects of a data file's device element (see MeterStandIn.xml).</summary>
        public Meter(string password, XmlElement device)
        {
            Password = password;
            foreach (XmlElement e in device.SelectNodes("Object"))
            {
                CosemObject o = new CosemObject { ClassId = int.Parse(e.GetAttribute("Class")), Ln = Obis(e.GetAttribute("Obis")),
                    Version = e.HasAttribute("Version") ? int.Parse(e.GetAttribute("Version")) : 0,
                    Methods = e.HasAttribute("Methods") ? int.Parse(e.GetAttribute("Methods")) : 0, Listed = e.GetAttribute("Listed") == "1",
                    Fetch = e.HasAttribute("Fetch") ? e.GetAttribute("Fetch") : null };
                if (e.HasAttribute("Same")) o.Attr = objects.First(x => x.Ln == Obis(e.GetAttribute("Same"))).Attr;
                else
                {
                    o.Attr[1] = V("OctetString", o.Ln);
                    int id = 2;
                    foreach (XmlElement v in e.ChildNodes.OfType<XmlElement>())
                    {
                        if (v.Name == "NullData") o.AnyType.Add(id);
                        o.Attr[id++] = Counted(v).OuterXml;
                    }
                }
                objects.Add(o);
            }
        }

        /// <summary>The value with the Qty of each structure and array that the file leaves out.</summary>
        static XmlElement Counted(XmlElement v)
        {
            foreach (XmlElement c in v.ChildNodes.OfType<XmlElement>().ToList()) Counted(c);
            if ((v.Name == "Structure" || v.Name == "Array") && !v.HasAttribute("Qty"))
                v.SetAttribute("Qty", v.ChildNodes.OfType<XmlElement>().Count().ToString("X4"));
            foreach (XmlNode c in v.ChildNodes.OfType<XmlNode>().Where(n => !(n is XmlElement)).ToList()) v.RemoveChild(c);
            return v;
        }

        CosemObject Find(int classId, string ln)
        {
            // A logical name that the pages of several meter types read as different classes is held once for each class.
            CosemObject o = objects.FirstOrDefault(x => x.Ln == ln && x.ClassId == classId) ?? objects.FirstOrDefault(x => x.Ln == ln);
            if (o == null) throw new AccessError("ObjectUndefined");
            if (o.ClassId != classId) throw new AccessError("ObjectClassInconsistent");
            return o;
        }

        public string Get(int classId, string ln, int attr, XmlElement access)
        {
            lock (this)
            {
                CosemObject o = Find(classId, ln);
                if (!o.Attr.ContainsKey(attr)) throw new AccessError("ObjectUndefined");
                if (access != null && !(classId == 7 && attr == 2) && !(classId == 1 && attr == 2)) throw new AccessError("ScopeOfAccessViolated");
                if (classId == 1 && access != null) return Select(Parse(o.Attr[2]), access);
                if (classId == 8 && attr == 2) return V("OctetString", DateTimeHex(DateTime.Now + clockOffset));
                if (classId == 15 && attr == 2) return ObjectList();
                if (classId == 15 && attr == 7) throw new AccessError("ReadWriteDenied");
                if (classId == 7 && attr == 7) return V("DoubleLongUnsigned", Rows(o).Count.ToString("X8"));
                if (classId == 7 && attr == 2) return Buffer(o, access);
                return attr == 1 ? V("OctetString", o.Ln) : o.Attr[attr];
            }
        }

        public string Set(int classId, string ln, int attr, string value)
        {
            lock (this)
            {
                CosemObject o;
                try { o = Find(classId, ln); }
                catch (AccessError e) { return e.Message; }
                if (!o.Attr.ContainsKey(attr)) return "ObjectUndefined";
                if (attr == 1 || classId == 15 && attr != 7 || classId == 7 && attr == 2 || classId == 7 && attr == 7 || classId == 70 && attr != 4 || classId == 18 && attr != 5)
                    return "ReadWriteDenied";
                XmlElement v = Parse(value), old = Parse(o.Attr[attr]);
                if (classId == 1 && attr == 2 && Named(old) && v.Name == "Structure" && v.ChildNodes.Count == 2 && v.FirstChild.Name == "OctetString")
                {
                    // A named table (0.0.96.51.0.255): the structure of name and value replaces the entry of that name.
                    List<string> entries = old.ChildNodes.Cast<XmlElement>().Where(e => Value(e.FirstChild) != Value(v.FirstChild)).Select(e => e.OuterXml).ToList();
                    entries.Add(v.OuterXml);
                    o.Attr[2] = A(entries.ToArray());
                    return "Success";
                }
                if (old.Name != "NullData" && !o.AnyType.Contains(attr) && v.Name != old.Name) return "TypeUnmatched";
                if (classId == 20 && (attr == 5 || attr == 9) && v.Name == "Array")
                {
                    // A day profile table is written a profile at a time: each profile set replaces the one of its day_id.
                    List<XmlElement> days = v.ChildNodes.Cast<XmlElement>().ToList();
                    days.AddRange(old.ChildNodes.Cast<XmlElement>().Where(d => !days.Any(n => Value(n.FirstChild) == Value(d.FirstChild))));
                    o.Attr[attr] = A(days.OrderBy(d => Convert.ToInt32(Value(d.FirstChild), 16)).Select(d => d.OuterXml).ToArray());
                    return "Success";
                }
                if (classId == 8 && attr == 2)
                {
                    DateTime? t = ParseDateTime(Value(v));
                    if (t == null) return "OtherReason";
                    clockOffset = t.Value - DateTime.Now;
                    return "Success";
                }
                if (classId == 15 && attr == 7) Password = System.Text.Encoding.ASCII.GetString(Codec.Bytes(Value(v)));
                else o.Attr[attr] = value;
                if (classId == 7 && attr == 3) o.Attr[2] = A(); // new capture objects: the old rows no longer fit
                return "Success";
            }
        }

        public string Action(int classId, string ln, int method, XmlElement param)
        {
            lock (this)
            {
                CosemObject o;
                try { o = Find(classId, ln); }
                catch (AccessError e) { return e.Message; }
                if (classId == 1 && method == 0x88 && o.Methods == 0x88) // the white list's clear
                {
                    o.Attr[2] = A();
                    return "Success";
                }
                if (method < 1 || method > o.Methods) return "ObjectUndefined";
                switch (classId * 100 + method)
                {
                    case 803: // adjust_to_minute
                        DateTime now = DateTime.Now + clockOffset;
                        clockOffset += TimeSpan.FromSeconds(now.Second >= 30 ? 60 - now.Second : -now.Second);
                        return "Success";
                    case 804: // adjust_to_preset_time
                        if (presetTime == null) return "OtherReason";
                        clockOffset = ParseDateTime(presetTime).Value - DateTime.Now;
                        return "Success";
                    case 805: // preset_adjusting_time: structure of preset time, validity start, validity end
                        if (param == null || param.Name != "Structure" || ParseDateTime(Value(param.FirstChild)) == null) return "TypeUnmatched";
                        presetTime = Value(param.FirstChild);
                        return "Success";
                    case 806: // shift_time by long seconds
                        if (param == null || param.Name != "Long") return "TypeUnmatched";
                        clockOffset += TimeSpan.FromSeconds((short)Convert.ToUInt16(Value(param), 16));
                        return "Success";
                    case 301: // reset (register, extended register, demand register's current average)
                    case 401:
                    case 501:
                        XmlElement v = Parse(o.Attr[2]);
                        o.Attr[2] = V(v.Name, new string('0', Value(v).Length));
                        return "Success";
                    case 502: // next_period: the current average becomes the last one
                        o.Attr[3] = o.Attr[2];
                        o.Attr[2] = Parse(o.Attr[2]).Name == "NullData" ? o.Attr[2] : V(Parse(o.Attr[2]).Name, new string('0', Value(Parse(o.Attr[2])).Length));
                        return "Success";
                    case 701: // reset
                        o.Attr[2] = A();
                        return "Success";
                    case 702: // capture
                        List<string> rows = Rows(o);
                        rows.Add(S(Captures(o).Select(c => Get(c.Item1, c.Item2, c.Item3, null)).ToArray()));
                        o.Attr[2] = A(rows.Skip(Math.Max(0, rows.Count - Convert.ToInt32(Value(Parse(o.Attr[8])), 16))).ToArray());
                        return "Success";
                    case 1801: // image_transfer_initiate: structure of identifier and size; the same image again keeps its blocks
                        if (Value(Parse(o.Attr[5])) != "01") return "TemporaryFailure";
                        if (param == null || param.Name != "Structure" || param.ChildNodes.Count != 2) return "TypeUnmatched";
                        string id = Value(param.ChildNodes[0]);
                        uint size = Convert.ToUInt32(Value(param.ChildNodes[1]), 16);
                        Image image;
                        if (!images.TryGetValue(o.Ln, out image) || image.Id != id || image.Size != size)
                            images[o.Ln] = image = new Image { Id = id, Size = size };
                        o.Attr[6] = V("Enum", "01"); // transfer initiated
                        o.Attr[7] = A(S(V("DoubleLongUnsigned", size.ToString("X8")), V("OctetString", id), V("OctetString", "")));
                        Blocks(o, image);
                        if (o.Fetch != null) Download(o, image);
                        return "Success";
                    case 1802: // image_block_transfer: structure of block number and block
                        if (!images.TryGetValue(o.Ln, out image) || Value(Parse(o.Attr[6])) == "00") return "TemporaryFailure";
                        if (param == null || param.Name != "Structure" || param.ChildNodes.Count != 2) return "TypeUnmatched";
                        image.Blocks[Convert.ToInt32(Value(param.ChildNodes[0]), 16)] = Codec.Bytes(Value(param.ChildNodes[1]));
                        o.Attr[6] = V("Enum", "01");
                        Blocks(o, image);
                        return "Success";
                    case 1803: // image_verify: every block there, and together the size that was announced
                        if (!images.TryGetValue(o.Ln, out image)) return "TemporaryFailure";
                        bool whole = Enumerable.Range(0, image.Count(o)).All(image.Blocks.ContainsKey) && image.Blocks.Values.Sum(b => b.Length) == image.Size;
                        o.Attr[6] = V("Enum", whole ? "03" : "04"); // verification successful / failed
                        return whole ? "Success" : "OtherReason";
                    case 1804: // image_activate: a verified image
                        if (Value(Parse(o.Attr[6])) != "03" && Value(Parse(o.Attr[6])) != "06") return "TemporaryFailure";
                        o.Attr[6] = V("Enum", "06"); // activation successful
                        return "Success";
                    case 901: // execute: the actions of a script the table holds, each a write of an attribute (1) or a method (2)
                        if (param == null || param.Name != "LongUnsigned") return "TypeUnmatched";
                        XmlNode script = Parse(o.Attr[2]).ChildNodes.Cast<XmlNode>().FirstOrDefault(e => Value(e.FirstChild) == Value(param));
                        if (script == null) return "OtherReason";
                        foreach (XmlNodeList a in script.LastChild.ChildNodes.Cast<XmlNode>().Select(n => n.ChildNodes))
                        {
                            int cls = Convert.ToInt32(Value(a[1]), 16), index = Convert.ToInt32(Value(a[3]), 16);
                            string result = Value(a[0]) == "01" ? Set(cls, Value(a[2]), index, a[4].OuterXml) : Action(cls, Value(a[2]), index, (XmlElement)a[4]);
                            if (result != "Success") return result;
                        }
                        return "Success";
                    case 2001: // activate_passive_calendar
                        for (int i = 2; i <= 5; i++) o.Attr[i] = o.Attr[i + 4];
                        return "Success";
                    case 25301: // activate_passive_contract (contract functional parameters)
                        for (int i = 2; i <= 6; i++) o.Attr[i] = o.Attr[i + 6];
                        return "Success";
                    case 25401: // adjustment (funds functional tables): structure of attribute index (a debt or balance) and shift
                        if (param == null || param.Name != "Structure" || param.ChildNodes.Count != 2) return "TypeUnmatched";
                        int attr = Convert.ToInt32(Value(param.ChildNodes[0]), 16);
                        if (attr < 2 || attr > 6) return "OtherReason";
                        long shifted = Convert.ToInt64(Value(Parse(o.Attr[attr])), 16) + (int)Convert.ToUInt32(Value(param.ChildNodes[1]), 16);
                        if (shifted < 0 || shifted > uint.MaxValue) return "OtherReason";
                        o.Attr[attr] = V("DoubleLongUnsigned", shifted.ToString("X8"));
                        return "Success";
                    case 7001: // remote_disconnect
                        o.Attr[2] = V("Bool", "00");
                        o.Attr[3] = V("Enum", "00");
                        return "Success";
                    case 7002: // remote_reconnect
                        o.Attr[2] = V("Bool", "01");
                        o.Attr[3] = V("Enum", "01");
                        return "Success";
                }
                return "OtherReason";
            }
        }

        /// <summary>Attribute 2 of the association: each object that the data file lists, with its attribute and method access rights.</summary>
        string ObjectList()
        {
            return A(objects.Where(o => o.Listed).Select(o => S(V("LongUnsigned", o.ClassId.ToString("X4")), V("Unsigned", o.Version.ToString("X2")), V("OctetString", o.Ln),
                S(A(o.Attr.Keys.Select(k => S(V("Integer", k.ToString("X2")),
                        V("Enum", k == 1 ? "01" : o.ClassId == 15 && k == 7 ? "02" : "03"), "<NullData />")).ToArray()),
                  A(Enumerable.Range(1, o.Methods).Select(m => S(V("Integer", m.ToString("X2")), V("Enum", "01"))).ToArray())))).ToArray());
        }

        class Image
        {
            public string Id;
            public uint Size;
            public Dictionary<int, byte[]> Blocks = new Dictionary<int, byte[]>();
            /// <summary>How many blocks of the object's block size the image takes.</summary>
            public int Count(CosemObject o)
            {
                uint block = Convert.ToUInt32(Value(Parse(o.Attr[2])), 16);
                return (int)((Size + block - 1) / block);
            }
        }

        /// <summary>A concentrator's FTP upgrade: it downloads the initiated image itself, by its identifier, from where the data file's
        /// Fetch points (a folder beside the stand-in, or an ftp:// address), keeps it in blocks, verifies and activates it. An image
        /// that isn't there, or not of the announced size, leaves the transfer initiated.</summary>
        static void Download(CosemObject o, Image image)
        {
            byte[] data;
            try
            {
                Uri from = new Uri(new Uri(AppDomain.CurrentDomain.BaseDirectory), o.Fetch.TrimEnd('/') + "/" + System.Text.Encoding.ASCII.GetString(Codec.Bytes(image.Id)));
                using (System.Net.WebClient client = new System.Net.WebClient()) data = client.DownloadData(from);
            }
            catch (System.Net.WebException) { return; }
            if (data.Length != image.Size) return;
            int block = (int)Convert.ToUInt32(Value(Parse(o.Attr[2])), 16);
            for (int i = 0; i < image.Count(o); i++) image.Blocks[i] = data.Skip(i * block).Take(block).ToArray();
            Blocks(o, image);
            o.Attr[6] = V("Enum", "06"); // activation successful
        }

        /// <summary>Attributes 3 and 4 of an image transfer object from the blocks it holds.</summary>
        static void Blocks(CosemObject o, Image image)
        {
            int count = image.Count(o);
            o.Attr[3] = "<BitString Value=\"" + string.Concat(Enumerable.Range(0, count).Select(i => image.Blocks.ContainsKey(i) ? "1" : "0")) + "\" />";
            o.Attr[4] = V("DoubleLongUnsigned", Enumerable.Range(0, count + 1).First(i => !image.Blocks.ContainsKey(i)).ToString("X8"));
        }

        /// <summary>An array of structures each starting with an octet-string name.</summary>
        static bool Named(XmlElement table)
        {
            return table.Name == "Array" && table.ChildNodes.Count > 0 && table.ChildNodes.Cast<XmlElement>()
                .All(e => e.Name == "Structure" && e.ChildNodes.Count == 2 && e.FirstChild.Name == "OctetString");
        }

        /// <summary>Selective access (selector 1) on a data table: an octet-string name gives that entry's value of a named
        /// table; a start SAP and a count give the entries of an array of structures (SAP first) from that SAP (count 0: all);
        /// an unsigned n gives the n-th of an array of arrays (e.g. the connection info of the last and the current day).</summary>
        static string Select(XmlElement table, XmlElement access)
        {
            XmlElement p = (XmlElement)access["AccessParameters"].FirstChild;
            if (Value(access["AccessSelector"]) != "01" || table.Name != "Array") throw new AccessError("OtherReason");
            List<XmlElement> entries = table.ChildNodes.Cast<XmlElement>().ToList();
            if (p.Name == "OctetString" && Named(table))
            {
                XmlElement entry = entries.FirstOrDefault(e => Value(e.FirstChild) == Value(p));
                if (entry == null) throw new AccessError("ObjectUndefined");
                return entry.LastChild.OuterXml;
            }
            if (p.Name == "Structure" && p.ChildNodes.Count == 2)
            {
                int start = Convert.ToInt32(Value(p.ChildNodes[0]), 16), count = Convert.ToInt32(Value(p.ChildNodes[1]), 16);
                entries = entries.Where(e => e.Name == "Structure" && Convert.ToInt32(Value(e.FirstChild), 16) >= start).ToList();
                return A(entries.Take(count == 0 ? entries.Count : count).Select(e => e.OuterXml).ToArray());
            }
            if (p.Name == "Unsigned" && entries.All(e => e.Name == "Array"))
            {
                int n = Convert.ToInt32(Value(p), 16);
                if (n >= entries.Count) throw new AccessError("ObjectUnavailable");
                return entries[n].OuterXml;
            }
            throw new AccessError("OtherReason");
        }

        /// <summary>The rows of a profile's buffer.</summary>
        static List<string> Rows(CosemObject profile)
        {
            return Parse(profile.Attr[2]).ChildNodes.Cast<XmlNode>().Select(r => r.OuterXml).ToList();
        }

        static List<Tuple<int, string, int>> Captures(CosemObject profile)
        {
            return Parse(profile.Attr[3]).ChildNodes.Cast<XmlNode>().Select(c => Tuple.Create(Convert.ToInt32(Value(c.ChildNodes[0]), 16),
                Value(c.ChildNodes[1]), Convert.ToInt32(Value(c.ChildNodes[2]), 16))).ToList();
        }

        /// <summary>Comparable form of a value: date-times (12 bytes) without the day of week, numbers padded; a bound's
        /// unspecified date-time fields (all F) take the row's, so they match any.</summary>
        static string Key(XmlNode n, XmlNode row = null)
        {
            string v = Value(n), r = row == null ? null : Value(row);
            if (v.Length != 24) return v.PadLeft(16, '0');
            string key = "";
            foreach (int[] f in new[] { new[] { 0, 4 }, new[] { 4, 2 }, new[] { 6, 2 }, new[] { 10, 2 }, new[] { 12, 2 }, new[] { 14, 2 } })
                key += r != null && r.Length == 24 && v.Substring(f[0], f[1]).Trim('F') == "" ? r.Substring(f[0], f[1]) : v.Substring(f[0], f[1]);
            return key;
        }

        /// <summary>The profile's buffer, whole or by range descriptor (selector 1) or entry descriptor (selector 2), freezes at their last time,
        /// in time order.</summary>
        string Buffer(CosemObject profile, XmlElement access)
        {
            List<Tuple<int, string, int>> captures = Captures(profile);
            List<XmlElement> rows = Parse(profile.Attr[2]).ChildNodes.Cast<XmlElement>().ToList();
            int clock = captures.FindIndex(c => c.Item1 == 8);
            if (clock >= 0) foreach (XmlElement r in rows) ((XmlElement)r.ChildNodes[clock]).SetAttribute("Value", LastFreeze(Value(r.ChildNodes[clock])));
            if (clock >= 0) rows = rows.OrderBy(r => Key(r.ChildNodes[clock])).ToList();
            List<int> columns = Enumerable.Range(0, captures.Count).ToList();
            if (access != null)
            {
                int selector = Convert.ToInt32(Value(access["AccessSelector"]), 16);
                XmlNodeList p = access["AccessParameters"].FirstChild.ChildNodes;
                if (selector == 1 && p.Count == 4)
                {
                    Func<XmlNode, int> column = d => captures.FindIndex(c => c.Item1 == Convert.ToInt32(Value(d.ChildNodes[0]), 16)
                        && c.Item2 == Value(d.ChildNodes[1]) && c.Item3 == Convert.ToInt32(Value(d.ChildNodes[2]), 16));
                    int restrict = column(p[0]);
                    if (restrict < 0) throw new AccessError("OtherReason");
                    rows = rows.Where(r => string.CompareOrdinal(Key(r.ChildNodes[restrict]), Key(p[1], r.ChildNodes[restrict])) >= 0
                        && string.CompareOrdinal(Key(r.ChildNodes[restrict]), Key(p[2], r.ChildNodes[restrict])) <= 0).ToList();
                    if (p[3].ChildNodes.Count > 0) columns = p[3].ChildNodes.Cast<XmlNode>().Select(column).ToList();
                    if (columns.Contains(-1)) throw new AccessError("OtherReason");
                }
                else if (selector == 2 && p.Count == 4)
                {
                    int fromEntry = Convert.ToInt32(Value(p[0]), 16), toEntry = Convert.ToInt32(Value(p[1]), 16);
                    int fromValue = Convert.ToInt32(Value(p[2]), 16), toValue = Convert.ToInt32(Value(p[3]), 16);
                    if (toEntry == 0 || toEntry > rows.Count) toEntry = rows.Count;
                    if (toValue == 0 || toValue > captures.Count) toValue = captures.Count;
                    if (fromEntry < 1 || fromValue < 1) throw new AccessError("OtherReason");
                    rows = rows.Skip(fromEntry - 1).Take(Math.Max(0, toEntry - fromEntry + 1)).ToList();
                    columns = columns.Skip(fromValue - 1).Take(Math.Max(0, toValue - fromValue + 1)).ToList();
                }
                else throw new AccessError("OtherReason");
            }
            return A(rows.Select(r => S(columns.Select(c => r.ChildNodes[c].OuterXml).ToArray())).ToArray());
        }
    }
}
