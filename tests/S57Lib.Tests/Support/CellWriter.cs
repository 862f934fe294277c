using System.Text;
using S57Lib.Object;
using S57Lib.Object.Feature;

namespace S57Lib.Tests.Support
{
    /// <summary>
    /// Writes small ISO/IEC 8211 binary S-57 cells (S-57 Ed 3.1, Appendix B.1) for tests: the DDR
    /// (only the fields used), the DSID/DSSI record (DSSI counts taken from the records unless
    /// <see cref="Counts"/> is set), the DSPM record, then the records in the order added.
    /// Coordinates are degrees (multiplied by <see cref="Comf"/>), depths metres (by <see cref="Somf"/>).
    /// <code>
    /// var cell = new CellWriter();                                  // base cell, EDTN 1 UPDN 0
    /// cell.Vector(RCNM.VI, 1).SG3D((50.5, 1.5, 12.5));              // isolated node with a sounding
    /// cell.Vector(RCNM.VC, 2).SG2D((50.0, 1.0));                    // connected node
    /// cell.Vector(RCNM.VE, 3).VRPT(RCNM.VC, 2, TOPI.B).VRPT(RCNM.VC, 2, TOPI.E)
    ///     .SG2D((51.0, 1.0), (51.0, 2.0), (50.0, 2.0));             // closed edge, clockwise
    /// cell.Feature(10, 302, PRIM.A).ATTF((18, "1"))                 // M_COVR CATCOV=1
    ///     .FSPT(RCNM.VE, 3, ORNT.F, USAG.E);
    /// cell.Feature(11, 42, PRIM.A, grup: 1).ATTF((87, "0"), (88, "10")) // DEPARE DRVAL1/DRVAL2
    ///     .FSPT(RCNM.VE, 3, ORNT.F, USAG.E);
    /// cell.Feature(12, 129, PRIM.P).FSPT(RCNM.VI, 1);               // SOUNDG
    /// cell.Save(Path.Combine(dir, "US5TEST1.000"));
    ///
    /// var upd = CellWriter.Update(1);                               // update 1: no DSPM, EXPP R, PROF ER
    /// upd.Feature(11, 42, PRIM.A, RUIN.M, rver: 2, grup: 1).ATTF((88, "20")); // modify DRVAL2
    /// upd.Vector(RCNM.VE, 3, RUIN.M, rver: 2).SGCC(CCUI.D, 1, 1);   // delete the first vertex
    /// upd.Feature(12, 129, PRIM.P, RUIN.D, rver: 2, fidn: 0);       // delete (FRID only)
    /// upd.Save(Path.Combine(dir, "US5TEST1.001"));
    /// CellWriter.Catalog(Path.Combine(dir, "CATALOG.031"), ("US5TEST1.000", "BIN"), ("README.TXT", "ASC"));
    /// </code>
    /// </summary>
    public sealed class CellWriter
    {
        public string Dsnm = "US5TEST1.000", Edtn = "1", Updn = "0", Uadt = "20240101", Isdt = "20240101", Sted = "03.1", Psdn = "", Pred = "2.0", Comt = "";
        public byte Expp = 1, Intu = 5, Prsp = 1, Prof = 1, Dstr = 2, Aall = 1, Nall = 1;
        public ushort Agen = 550;
        public byte Hdat = 2, Vdat = 17, Sdat = 23, Duni = 1, Huni = 1, Puni = 1, Coun = 1;
        public uint Cscl = 22000, Comf = 10000000, Somf = 10;
        /// <summary>False for update files, which carry no DSPM.</summary>
        public bool WithDspm = true;
        /// <summary>DSSI NOMR, NOCR, NOGR, NOLR, NOIN, NOCN, NOED, NOFA; null = counted.</summary>
        public uint[] Counts;

        private readonly List<Rec> records = new List<Rec>();

        public static CellWriter Update(int updn) => new CellWriter { Updn = updn.ToString(), Expp = 2, Prof = 2, WithDspm = false };

        /// <summary>A vector record: VRID (and the fields then added to it).</summary>
        public Rec Vector(RCNM rcnm, uint rcid, RUIN ruin = RUIN.I, ushort rver = 1)
        {
            var r = Add(new Rec(this) { Rcnm = rcnm });
            return r.Field("VRID", (byte)rcnm, rcid, rver, (byte)ruin);
        }

        /// <summary>A feature record: FRID and FOID (AGEN, fidn or rcid, 1); fidn 0 writes no FOID.</summary>
        public Rec Feature(uint rcid, ushort objl, PRIM prim, RUIN ruin = RUIN.I, ushort rver = 1, byte grup = 2, uint? fidn = null, RCNM rcnm = RCNM.FE)
        {
            var r = Add(new Rec(this) { Rcnm = rcnm, Objl = objl });
            r.Field("FRID", (byte)rcnm, rcid, (byte)prim, grup, objl, rver, (byte)ruin);
            return fidn == 0 ? r : r.Field("FOID", Agen, fidn ?? rcid, (ushort)1);
        }

        /// <summary>A record of raw fields, for malformed cells.</summary>
        public Rec Record() => Add(new Rec(this));

        private Rec Add(Rec r) { records.Add(r); return r; }

        public void Save(string path) => File.WriteAllBytes(path, ToBytes());

        public byte[] ToBytes()
        {
            var head = new Rec(this);
            head.Field("DSID", (byte)RCNM.DS, 1u, Expp, Intu, Dsnm, Edtn, Updn, Fixed(Uadt), Fixed(Isdt), Fixed(Sted), Prsp, Psdn, Pred, Prof, Agen, Comt);
            uint[] c = Counts ?? new uint[]
            {
                Count(r => r.Objl >= 300 && r.Objl < 400), Count(r => r.Objl >= 500), Count(r => r.Objl > 0 && r.Objl < 300),
                Count(r => r.Objl >= 400 && r.Objl < 500), Count(r => r.Rcnm == RCNM.VI), Count(r => r.Rcnm == RCNM.VC),
                Count(r => r.Rcnm == RCNM.VE), Count(r => r.Rcnm == RCNM.VF)
            };
            head.Field("DSSI", new object[] { Dstr, Aall, Nall }.Concat(c.Cast<object>()).ToArray());
            var all = new List<Rec> { head };
            if (WithDspm)
                all.Add(new Rec(this).Field("DSPM", (byte)RCNM.DP, 1u, Hdat, Vdat, Sdat, Cscl, Duni, Huni, Puni, Coun, Comf, Somf, ""));
            all.AddRange(records);
            return Iso8211(all.Select(r => r.Fields).ToList(), Aall, Nall);
        }

        private uint Count(Func<Rec, bool> f) => (uint)records.Count(f);

        /// <summary>Writes CATALOG.031: one CATD record per entry (file, IMPL "BIN"/"ASC", extents, CRC).</summary>
        public static void Catalog(string path, params (string File, string Impl, string Slat, string Wlon, string Nlat, string Elon, string Crcs)[] entries)
        {
            var recs = entries.Select((e, n) => new List<(string, byte[])>
            {
                ("CATD", Encode(1, Fixed("CD"), Fixed((n + 1).ToString("D10")), e.File, "", "V01X01", Fixed(e.Impl), e.Slat, e.Wlon, e.Nlat, e.Elon, e.Crcs, ""))
            }).ToList();
            File.WriteAllBytes(path, Iso8211(recs, 1, 1));
        }

        /// <summary>CATALOG.031 without extents and CRC (all entries in this form).</summary>
        public static void Catalog(string path, params (string File, string Impl)[] entries) =>
            Catalog(path, entries.Select(e => (e.File, e.Impl, "", "", "", "", "")).ToArray());

        /// <summary>Fixed-width text A(n)/R(n)/I(n), written without unit terminator.</summary>
        public static byte[] Fixed(string s) => Encoding.Latin1.GetBytes(s);

        /// <summary>
        /// Subfields by type: byte b11, ushort b12, uint b14, int b24, string A + UT (UCS-2 at lexical
        /// level 2), byte[] as is.
        /// </summary>
        public static byte[] Encode(int level, params object[] subfields)
        {
            var b = new List<byte>();
            foreach (var s in subfields)
            {
                switch (s)
                {
                    case byte v: b.Add(v); break;
                    case ushort v: b.AddRange(BitConverter.GetBytes(v)); break;
                    case uint v: b.AddRange(BitConverter.GetBytes(v)); break;
                    case int v: b.AddRange(BitConverter.GetBytes(v)); break;
                    case string v when level == 2: b.AddRange(Encoding.Unicode.GetBytes(v + "\x1F")); break;
                    case string v: b.AddRange(Encoding.Latin1.GetBytes(v)); b.Add(0x1F); break;
                    case byte[] v: b.AddRange(v); break;
                    default: throw new ArgumentException(s?.GetType().Name);
                }
            }
            return b.ToArray();
        }

        /// <summary>One record under construction; fields of the same tag added in a row join one field.</summary>
        public sealed class Rec
        {
            private readonly CellWriter cell;
            internal RCNM Rcnm;
            internal ushort Objl;
            internal readonly List<(string Tag, byte[] Data)> Fields = new List<(string, byte[])>();

            internal Rec(CellWriter cell) => this.cell = cell;

            /// <summary>A field of its own (a repeated tag gives a repeated field).</summary>
            public Rec Field(string tag, params object[] subfields)
            {
                int level = tag == "ATTF" ? cell.Aall : tag == "NATF" ? cell.Nall : 1;
                Fields.Add((tag, Encode(level, subfields)));
                return this;
            }

            /// <summary>Adds to the last field when it has the same tag, else starts the field.</summary>
            public Rec Repeat(string tag, params object[] subfields)
            {
                if (Fields.Count == 0 || Fields[^1].Tag != tag)
                    return Field(tag, subfields);
                int level = tag == "ATTF" ? cell.Aall : tag == "NATF" ? cell.Nall : 1;
                Fields[^1] = (tag, Fields[^1].Data.Concat(Encode(level, subfields)).ToArray());
                return this;
            }

            public Rec SG2D(params (double Lat, double Lon)[] points)
            {
                foreach (var p in points) Repeat("SG2D", Co(p.Lat), Co(p.Lon));
                return this;
            }

            public Rec SG3D(params (double Lat, double Lon, double Depth)[] points)
            {
                foreach (var p in points) Repeat("SG3D", Co(p.Lat), Co(p.Lon), (int)Math.Round(p.Depth * cell.Somf));
                return this;
            }

            public Rec ATTV(params (ushort Attl, string Atvl)[] a) { foreach (var x in a) Repeat("ATTV", x.Attl, x.Atvl); return this; }
            public Rec ATTF(params (ushort Attl, string Atvl)[] a) { foreach (var x in a) Repeat("ATTF", x.Attl, x.Atvl); return this; }
            public Rec NATF(params (ushort Attl, string Atvl)[] a) { foreach (var x in a) Repeat("NATF", x.Attl, x.Atvl); return this; }

            public Rec VRPT(RCNM rcnm, uint rcid, TOPI topi, ORNT ornt = ORNT.N, USAG usag = USAG.N, MASK mask = MASK.N) =>
                Repeat("VRPT", (byte)rcnm, rcid, (byte)ornt, (byte)usag, (byte)topi, (byte)mask);

            public Rec FSPT(RCNM rcnm, uint rcid, ORNT ornt = ORNT.N, USAG usag = USAG.N, MASK mask = MASK.N) =>
                Repeat("FSPT", (byte)rcnm, rcid, (byte)ornt, (byte)usag, (byte)mask);

            public Rec FFPT(uint fidn, RIND rind, ushort? agen = null, ushort fids = 1) =>
                Repeat("FFPT", agen ?? cell.Agen, fidn, fids, (byte)rind, "");

            public Rec VRPC(VPUI ui, ushort ix, ushort n) => Field("VRPC", (byte)ui, ix, n);
            public Rec SGCC(CCUI ui, ushort ix, ushort n) => Field("SGCC", (byte)ui, ix, n);
            public Rec FFPC(FFUI ui, ushort ix, ushort n) => Field("FFPC", (byte)ui, ix, n);
            public Rec FSPC(FSUI ui, ushort ix, ushort n) => Field("FSPC", (byte)ui, ix, n);

            private int Co(double deg) => (int)Math.Round(deg * cell.Comf);
        }

        // Data descriptive fields: field controls (without the escape sequence), name, labels, formats.
        private static readonly (string Tag, string Parent, string Ctrl, string Name, string Labels, string Formats)[] Ddf =
        {
            ("DSID", "0001", "1600;&", "Data set identification field", "RCNM!RCID!EXPP!INTU!DSNM!EDTN!UPDN!UADT!ISDT!STED!PRSP!PSDN!PRED!PROF!AGEN!COMT", "(b11,b14,2b11,3A,2A(8),R(4),b11,2A,b11,b12,A)"),
            ("DSSI", "DSID", "1600;&", "Data set structure information field", "DSTR!AALL!NALL!NOMR!NOCR!NOGR!NOLR!NOIN!NOCN!NOED!NOFA", "(3b11,8b14)"),
            ("DSPM", "0001", "1600;&", "Data set parameter field", "RCNM!RCID!HDAT!VDAT!SDAT!CSCL!DUNI!HUNI!PUNI!COUN!COMF!SOMF!COMT", "(b11,b14,3b11,b14,4b11,2b14,A)"),
            ("VRID", "0001", "1600;&", "Vector record identifier field", "RCNM!RCID!RVER!RUIN", "(b11,b14,b12,b11)"),
            ("ATTV", "VRID", "2600;&", "Vector record attribute field", "*ATTL!ATVL", "(b12,A)"),
            ("VRPC", "VRID", "1600;&", "Vector record pointer control field", "VPUI!VPIX!NVPT", "(b11,2b12)"),
            ("VRPT", "VRID", "2600;&", "Vector record pointer field", "*NAME!ORNT!USAG!TOPI!MASK", "(B(40),4b11)"),
            ("SGCC", "VRID", "1600;&", "Coordinate control field", "CCUI!CCIX!CCNC", "(b11,2b12)"),
            ("SG2D", "VRID", "2500;&", "2-D coordinate field", "*YCOO!XCOO", "(2b24)"),
            ("SG3D", "VRID", "2500;&", "3-D coordinate (sounding array) field", "*YCOO!XCOO!VE3D", "(3b24)"),
            ("FRID", "0001", "1600;&", "Feature record identifier field", "RCNM!RCID!PRIM!GRUP!OBJL!RVER!RUIN", "(b11,b14,2b11,2b12,b11)"),
            ("FOID", "FRID", "1600;&", "Feature object identifier field", "AGEN!FIDN!FIDS", "(b12,b14,b12)"),
            ("ATTF", "FRID", "2600;&", "Feature record attribute field", "*ATTL!ATVL", "(b12,A)"),
            ("NATF", "FRID", "2600;&", "Feature record national attribute field", "*ATTL!ATVL", "(b12,A)"),
            ("FFPC", "FRID", "1600;&", "Feature record to feature object pointer control field", "FFUI!FFIX!NFPT", "(b11,2b12)"),
            ("FFPT", "FRID", "2600;&", "Feature record to feature object pointer field", "*LNAM!RIND!COMT", "(B(64),b11,A)"),
            ("FSPC", "FRID", "1600;&", "Feature record to spatial record pointer control field", "FSUI!FSIX!NSPT", "(b11,2b12)"),
            ("FSPT", "FRID", "2600;&", "Feature record to spatial record pointer field", "*NAME!ORNT!USAG!MASK", "(B(40),3b11)"),
            ("CATD", "0001", "1600;&", "Catalogue directory field", "RCNM!RCID!FILE!LFIL!VOLM!IMPL!SLAT!WLON!NLAT!ELON!CRCS!COMT", "(A(2),I(10),3A,A(3),4R,2A)"),
        };

        private static readonly string[] Escape = { "   ", "-A ", "%/A" };

        /// <summary>The DDR (for the tags used) followed by one DR per record, each with its 0001 field.</summary>
        private static byte[] Iso8211(List<List<(string Tag, byte[] Data)>> recs, int aall, int nall)
        {
            var used = recs.SelectMany(r => r.Select(f => f.Tag)).ToHashSet();
            var ddf = Ddf.Where(d => used.Contains(d.Tag)).ToList();
            var ddr = new List<(string, byte[])>
            {
                ("0000", Fixed("0000;&   \x1F" + string.Concat(ddf.Select(d => d.Parent + d.Tag)) + "\x1E")),
                ("0001", Fixed("0100;&   ISO/IEC 8211 Record Identifier\x1F\x1F(b12)\x1E"))
            };
            foreach (var d in ddf)
            {
                int level = d.Tag == "ATTF" ? aall : d.Tag == "NATF" ? nall : 0;
                ddr.Add((d.Tag, Fixed(d.Ctrl + Escape[level] + d.Name + "\x1F" + d.Labels + "\x1F" + d.Formats + "\x1E")));
            }
            var o = new List<byte>(Record(ddr, true));
            ushort n = 1;
            foreach (var r in recs)
            {
                var fields = new List<(string, byte[])> { ("0001", Encode(1, n++).Append((byte)0x1E).ToArray()) };
                foreach (var (tag, data) in r)
                {
                    bool l2 = tag == "ATTF" && aall == 2 || tag == "NATF" && nall == 2;
                    fields.Add((tag, data.Concat(l2 ? new byte[] { 0x1E, 0 } : new byte[] { 0x1E }).ToArray()));
                }
                o.AddRange(Record(fields, false));
            }
            return o.ToArray();
        }

        /// <summary>Leader, directory and field area of one record; fields already end with their FT.</summary>
        private static byte[] Record(List<(string Tag, byte[] Data)> fields, bool ddr)
        {
            int total = fields.Sum(f => f.Data.Length);
            int sl = Math.Max(1, fields.Max(f => f.Data.Length).ToString().Length), sp = Math.Max(1, total.ToString().Length);
            var dir = new StringBuilder();
            int pos = 0;
            foreach (var (tag, data) in fields)
            {
                dir.Append(tag).Append(data.Length.ToString().PadLeft(sl, '0')).Append(pos.ToString().PadLeft(sp, '0'));
                pos += data.Length;
            }
            dir.Append('\x1E');
            int baseAddress = 24 + dir.Length;
            string leader = (baseAddress + total).ToString("D5") + (ddr ? "3LE1 09" : " D     ") + baseAddress.ToString("D5") + (ddr ? " ! " : "   ") + sl + sp + "04";
            return Fixed(leader + dir).Concat(fields.SelectMany(f => f.Data)).ToArray();
        }
    }
}
