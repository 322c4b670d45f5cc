// The meter stand-in's COSEM object table: clock, registers, a load profile, the association's object list, an activity
// calendar and a disconnect control; GET, SET and ACTION on them, keeping what a client sets.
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
        /// <summary>Attribute values as the codec's XML of one COSEM value.</summary>
        public SortedDictionary<int, string> Attr = new SortedDictionary<int, string>();

        public CosemObject(int classId, int version, string ln, int methods, params string[] values)
        {
            ClassId = classId;
            Version = version;
            Ln = ln;
            Methods = methods;
            Attr[1] = Meter.V("OctetString", ln);
            for (int i = 0; i < values.Length; i++) Attr[i + 2] = values[i];
        }
    }

    class Meter
    {
        public const string ClockLn = "0000010000FF", EnergyLn = "0100010800FF", ProfileLn = "0100630100FF",
            AssociationLn = "0000280000FF", CalendarLn = "00000D0000FF", DisconnectLn = "000060030AFF";
        public string Password;
        readonly List<CosemObject> objects = new List<CosemObject>();
        readonly List<string> profileRows = new List<string>();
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

        public Meter(string password)
        {
            Password = password;
            string captureClock = S(V("LongUnsigned", "0008"), V("OctetString", ClockLn), V("Integer", "02"), V("LongUnsigned", "0000"));
            string captureEnergy = S(V("LongUnsigned", "0003"), V("OctetString", EnergyLn), V("Integer", "02"), V("LongUnsigned", "0000"));
            string noScript = S(V("OctetString", "0000000000FF"), V("LongUnsigned", "0000"));
            string season = A(S(V("OctetString", "5331"), V("OctetString", "FFFF0101FF000000FF800000"), V("OctetString", "5731")));
            string week = A(S(V("OctetString", "5731"), V("Unsigned", "01"), V("Unsigned", "01"), V("Unsigned", "01"), V("Unsigned", "01"),
                V("Unsigned", "01"), V("Unsigned", "02"), V("Unsigned", "02")));
            string days = A(S(V("Unsigned", "01"), A(S(V("OctetString", "00000000"), V("OctetString", "00000A0064FF"), V("LongUnsigned", "0001")),
                    S(V("OctetString", "08000000"), V("OctetString", "00000A0064FF"), V("LongUnsigned", "0002")))),
                S(V("Unsigned", "02"), A(S(V("OctetString", "00000000"), V("OctetString", "00000A0064FF"), V("LongUnsigned", "0001")))));
            objects.Add(new CosemObject(8, 0, ClockLn, 6, "<NullData />", V("Long", "0000"), V("Unsigned", "00"),
                V("OctetString", "FFFF03FE0702000000800000"), V("OctetString", "FFFF0AFE0703000000800000"), V("Integer", "3C"), V("Bool", "00"), V("Enum", "01")));
            objects.Add(new CosemObject(1, 0, "0000600100FF", 0, V("OctetString", "53544E4430303030303031"))); // "STND0000001"
            objects.Add(new CosemObject(1, 0, "0100000800FF", 0, V("LongUnsigned", "0384"))); // demand integration period, 900 s
            objects.Add(new CosemObject(3, 0, EnergyLn, 1, V("DoubleLongUnsigned", "0001E240"), S(V("Integer", "00"), V("Enum", "1E")))); // Wh
            objects.Add(new CosemObject(3, 0, "0100200700FF", 1, V("LongUnsigned", "08FC"), S(V("Integer", "FF"), V("Enum", "23")))); // V
            objects.Add(new CosemObject(3, 0, "01001F0700FF", 1, V("LongUnsigned", "01F4"), S(V("Integer", "FE"), V("Enum", "21")))); // A
            // The load profile, also at 1.0.99.1.1.255 where the program's Read window looks for it (one history for both).
            foreach (string ln in new[] { ProfileLn, "0100630101FF" })
                objects.Add(new CosemObject(7, 1, ln, 2, "<NullData />", A(captureClock, captureEnergy), V("DoubleLongUnsigned", "00000384"),
                    V("Enum", "01"), S(V("LongUnsigned", "0000"), V("OctetString", "000000000000"), V("Integer", "00"), V("LongUnsigned", "0000")),
                    "<NullData />", V("DoubleLongUnsigned", "00000060")));
            objects.Add(new CosemObject(15, 1, AssociationLn, 0, "<NullData />", S(V("Integer", "10"), V("LongUnsigned", "0001")),
                V("OctetString", "60857405080101"),
                S("<BitString Value=\"000000000001110000011101\" />", V("LongUnsigned", "0200"), V("LongUnsigned", "0200"), V("Unsigned", "06"), V("Integer", "00"), V("OctetString", "")),
                V("OctetString", "60857405080201"), "<NullData />", V("Enum", "02"), V("OctetString", "00002B0000FF")));
            objects.Add(new CosemObject(20, 0, CalendarLn, 1, V("OctetString", "414354"), season, week, days,
                V("OctetString", "504153"), season, week, days, V("OctetString", "FFFFFFFFFFFFFFFFFF800000")));
            objects.Add(new CosemObject(70, 0, DisconnectLn, 2, V("Bool", "01"), V("Enum", "01"), V("Enum", "02")));
            // The load profile's history: eight quarter hours of 1 January 2024.
            for (int i = 0; i < 8; i++)
                profileRows.Add(S(V("OctetString", DateTimeHex(new DateTime(2024, 1, 1).AddMinutes(15 * i))), V("DoubleLongUnsigned", (100000 + 250 * i).ToString("X8"))));
        }

        CosemObject Find(int classId, string ln)
        {
            CosemObject o = objects.FirstOrDefault(x => x.Ln == ln);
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
                if (access != null && !(classId == 7 && attr == 2)) throw new AccessError("ScopeOfAccessViolated");
                if (classId == 8 && attr == 2) return V("OctetString", DateTimeHex(DateTime.Now + clockOffset));
                if (classId == 15 && attr == 2) return ObjectList();
                if (classId == 15 && attr == 7) throw new AccessError("ReadWriteDenied");
                if (classId == 7 && attr == 7) return V("DoubleLongUnsigned", profileRows.Count.ToString("X8"));
                if (classId == 7 && attr == 2) return Buffer(o, access);
                return o.Attr[attr];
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
                if (attr == 1 || classId == 15 && attr != 7 || classId == 7 && attr == 2 || classId == 7 && attr == 7 || classId == 70 && attr != 4)
                    return "ReadWriteDenied";
                XmlElement v = Parse(value), old = Parse(o.Attr[attr]);
                if (old.Name != "NullData" && v.Name != old.Name) return "TypeUnmatched";
                if (classId == 8 && attr == 2)
                {
                    DateTime? t = ParseDateTime(Value(v));
                    if (t == null) return "OtherReason";
                    clockOffset = t.Value - DateTime.Now;
                    return "Success";
                }
                if (classId == 15 && attr == 7) Password = System.Text.Encoding.ASCII.GetString(Codec.Bytes(Value(v)));
                else o.Attr[attr] = value;
                if (classId == 7 && attr == 3) profileRows.Clear(); // new capture objects: the old rows no longer fit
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
                    case 301: // reset
                        XmlElement v = Parse(o.Attr[2]);
                        o.Attr[2] = V(v.Name, new string('0', Value(v).Length));
                        return "Success";
                    case 701: // reset
                        profileRows.Clear();
                        return "Success";
                    case 702: // capture
                        profileRows.Add(S(Captures(o).Select(c => Get(c.Item1, c.Item2, c.Item3, null)).ToArray()));
                        if (profileRows.Count > Convert.ToInt32(Value(Parse(o.Attr[8])), 16)) profileRows.RemoveAt(0);
                        return "Success";
                    case 2001: // activate_passive_calendar
                        for (int i = 2; i <= 5; i++) o.Attr[i] = o.Attr[i + 4];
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

        /// <summary>Attribute 2 of the association: each object with its attribute and method access rights.</summary>
        string ObjectList()
        {
            return A(objects.Select(o => S(V("LongUnsigned", o.ClassId.ToString("X4")), V("Unsigned", o.Version.ToString("X2")), V("OctetString", o.Ln),
                S(A(o.Attr.Keys.Select(k => S(V("Integer", k.ToString("X2")),
                        V("Enum", k == 1 ? "01" : o.ClassId == 15 && k == 7 ? "02" : "03"), "<NullData />")).ToArray()),
                  A(Enumerable.Range(1, o.Methods).Select(m => S(V("Integer", m.ToString("X2")), V("Enum", "01"))).ToArray())))).ToArray());
        }

        static List<Tuple<int, string, int>> Captures(CosemObject profile)
        {
            return Parse(profile.Attr[3]).ChildNodes.Cast<XmlNode>().Select(c => Tuple.Create(Convert.ToInt32(Value(c.ChildNodes[0]), 16),
                Value(c.ChildNodes[1]), Convert.ToInt32(Value(c.ChildNodes[2]), 16))).ToList();
        }

        /// <summary>Comparable form of a value: date-times (12 bytes) without the day of week, numbers padded.</summary>
        static string Key(XmlNode n)
        {
            string v = Value(n);
            return v.Length == 24 ? v.Substring(0, 8) + v.Substring(10, 6) : v.PadLeft(16, '0');
        }

        /// <summary>The profile's buffer, whole or by range descriptor (selector 1) or entry descriptor (selector 2).</summary>
        string Buffer(CosemObject profile, XmlElement access)
        {
            List<Tuple<int, string, int>> captures = Captures(profile);
            List<XmlElement> rows = profileRows.Select(Parse).ToList();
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
                    string from = Key(p[1]), to = Key(p[2]);
                    rows = rows.Where(r => string.CompareOrdinal(Key(r.ChildNodes[restrict]), from) >= 0
                        && string.CompareOrdinal(Key(r.ChildNodes[restrict]), to) <= 0).ToList();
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
