/*
 * Holds a fixed table that says which attributes an S-57 object class must not carry, and answers
 * questions about it. Each entry pairs one object type with a list of forbidden attributes and,
 * for most entries, an error number string; the three entries for the M_ meta classes have a null
 * number. IsProhibited looks a class name and an attribute up in the table, while ErrorNumbers and
 * OurTests turn the numbers into lists of codes. All members read the same static list, so any
 * change to it shows up in every later call.
 */
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer
{
    /// <summary>
    /// Has no instance state: every lookup goes through the shared Prohibited list.
    /// </summary>
    public static class AttributeProhibitedHelper
    {
        /// <summary>
        /// Every object type here appears in exactly one entry, and every error number is
        /// different. If a type were added twice, IsProhibited would treat the union of both
        /// attribute lists as forbidden, because it checks every entry. A null error number keeps
        /// an entry in the attribute check but leaves it out of ErrorNumbers and OurTests.
        /// </summary>
        internal static List<ProhibitedAttrs> Prohibited = new List<ProhibitedAttrs>()
        {
            new ProhibitedAttrs("1564", S57ObjectType.CTRPNT,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT }),
            new ProhibitedAttrs("1567", S57ObjectType.COALNE,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1570", S57ObjectType.SLCONS, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1571", S57ObjectType.BERTHS,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1572", S57ObjectType.DRYDOC,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1575", S57ObjectType.FLODOC,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1582", S57ObjectType.GRIDRN,  new List<Attr>(){ Attr.HORACC, Attr.VERACC}),
            new ProhibitedAttrs("1583", S57ObjectType.MORFAC, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1585", S57ObjectType.PILPNT,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1586", S57ObjectType.PONTON,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1587", S57ObjectType.HULKES,  new List<Attr>(){ Attr.HORACC, Attr.VERACC}),
            new ProhibitedAttrs("1591", S57ObjectType.LNDELV,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1593", S57ObjectType.SLOGRD,  new List<Attr>(){ Attr.NATCON, Attr.NATQUA} ),
            new ProhibitedAttrs("1594", S57ObjectType.SLOTOP, new List<Attr>(){ Attr.NATCON, Attr.NATQUA, Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1598", S57ObjectType.RAPIDS,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1600", S57ObjectType.WATFAL,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1601", S57ObjectType.LAKARE, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1608", S57ObjectType.VEGATN,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1610", S57ObjectType.RAILWY,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1611", S57ObjectType.TUNNEL,  new List<Attr>(){ Attr.BURDEP}),
            new ProhibitedAttrs("1616", S57ObjectType.DAMCON,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1618", S57ObjectType.DYKCON,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1626", S57ObjectType.AIRARE,  new List<Attr>(){ Attr.CONVIS}),
            new ProhibitedAttrs("1627", S57ObjectType.RUNWAY,  new List<Attr>(){ Attr.CONVIS}),
            new ProhibitedAttrs("1628", S57ObjectType.PRDARE,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1629", S57ObjectType.BUAARE, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1631", S57ObjectType.BUISGL, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1632", S57ObjectType.SILTNK,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1633", S57ObjectType.LNDMRK,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1634", S57ObjectType.FNCLNE, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1635", S57ObjectType.FORSTC,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1636", S57ObjectType.PYLONS, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1639", S57ObjectType.DEPCNT,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1640", S57ObjectType.SOUNDG,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1642", S57ObjectType.DEPARE,  new List<Attr>(){ Attr.VERDAT, Attr.SOUACC}),
            new ProhibitedAttrs("1647", S57ObjectType.DRGARE,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1650", S57ObjectType.SWPARE,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1656", S57ObjectType.UWTROC,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1658", S57ObjectType.WRECKS, new List<Attr>(){ Attr.VERACC, Attr.VERDAT, Attr.VERLEN}),
            new ProhibitedAttrs("1664", S57ObjectType.OBSTRN, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1675", S57ObjectType.SNDWAV,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1678", S57ObjectType.RECTRC, new List<Attr>(){ Attr.DRVAL2, Attr.VERDAT}),
            new ProhibitedAttrs("1691", S57ObjectType.DWRTPT, new List<Attr>(){ Attr.DRVAL2, Attr.VERDAT}),
            new ProhibitedAttrs("1695", S57ObjectType.DWRTCL, new List<Attr>(){ Attr.DRVAL2, Attr.VERDAT}),
            new ProhibitedAttrs("1697", S57ObjectType.RCRTCL,  new List<Attr>(){ Attr.DRVAL2, Attr.VERDAT}),
            new ProhibitedAttrs("1698", S57ObjectType.TWRTPT,  new List<Attr>(){ Attr.DRVAL2, Attr.VERDAT}),
            new ProhibitedAttrs("1699", S57ObjectType.FAIRWY, new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1701", S57ObjectType.CBLSUB,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1708", S57ObjectType.PIPSOL,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1713", S57ObjectType.PIPARE,  new List<Attr>(){ Attr.CONDTN}),
            new ProhibitedAttrs("1715", S57ObjectType.OFSPLF, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1716", S57ObjectType.OSPARE,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1717", S57ObjectType.FSHFAC,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1718", S57ObjectType.MARCUL,  new List<Attr>(){ Attr.VERDAT}),
            new ProhibitedAttrs("1720", S57ObjectType.ICEARE,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1730", S57ObjectType.BCNCAR,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1731", S57ObjectType.BCNISD, new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1732", S57ObjectType.BCNLAT,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1733", S57ObjectType.BCNSAW,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1734", S57ObjectType.BCNSPP,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1736", S57ObjectType.DAYMAR,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1737", S57ObjectType.BOYCAR,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1738", S57ObjectType.BOYINB,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1739", S57ObjectType.BOYISD,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1740", S57ObjectType.BOYLAT,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1741", S57ObjectType.BOYSPP,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1742", S57ObjectType.BOYSAW,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1744", S57ObjectType.LITVES,  new List<Attr>(){ Attr.HORACC, Attr.VERACC}),
            new ProhibitedAttrs("1745", S57ObjectType.LITFLT,  new List<Attr>(){ Attr.HORACC, Attr.VERACC}),
            new ProhibitedAttrs("1746", S57ObjectType.TOPMAR, new List<Attr>(){ Attr.VERACC, Attr.VERDAT, Attr.VERLEN, Attr.HEIGHT, Attr.MARSYS}),
            new ProhibitedAttrs("1747", S57ObjectType.RETRFL, new List<Attr>(){ Attr.MARSYS, Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1749", S57ObjectType.LIGHTS,  new List<Attr>(){ Attr.VERACC}),
            new ProhibitedAttrs("1760", S57ObjectType.RADSTA,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs("1761", S57ObjectType.RADRFL,  new List<Attr>(){ Attr.VERACC, Attr.VERDAT}),
            new ProhibitedAttrs(null, S57ObjectType.M_ACCY, new List<Attr>(){Attr.HORACC, Attr.SOUACC, Attr.VERACC}),
            new ProhibitedAttrs(null, S57ObjectType.M_QUAL, new List<Attr>(){Attr.VERDAT}),
            new ProhibitedAttrs(null, S57ObjectType.M_SREL, new List<Attr>(){Attr.TECSOU}),

        };

        /// <summary>
        /// Plain data record for one row of the table; its fields are public and can be written to.
        /// </summary>
        public class ProhibitedAttrs
        {
            /// <summary>
            /// Error code as text, such as "1658"; null for the M_ACCY, M_QUAL and M_SREL rows.
            /// </summary>
            public string ErrorNo;
            /// <summary>
            /// IsProhibited matches this through its enum member name, so the name must be written
            /// exactly as callers pass it.
            /// </summary>
            public S57ObjectType Type;
            /// <summary>
            /// The attributes forbidden for Type; IsProhibited checks membership with
            /// List.Contains.
            /// </summary>
            public List<Attr> Attrs;

            /// <summary>
            /// Internal, so rows can only be built inside this assembly; the list is stored as
            /// given, not copied.
            /// </summary>
            internal ProhibitedAttrs(string errorNo, S57Objects.S57ObjectType type, List<Attr> attrs)
            {
                ErrorNo = errorNo;
                Type = type;
                Attrs = attrs;
            }
        }

        /// <summary>
        /// Returns a deferred query, so it reads Prohibited again each time it is enumerated.
        /// </summary>
        public static IEnumerable<string> ErrorNumbers
        {
            get
            {
                // Null and empty numbers are dropped, so the three M_ rows add nothing. Distinct
                // keeps the first occurrence of each number, in table order, so the current table
                // yields 77 codes starting with "1564".
                return Prohibited.Select(p => p.ErrorNo).Where(p => !string.IsNullOrEmpty(p)).Distinct();
            }
        }

        /// <summary>
        /// Returns true when some entry's type name equals className and that entry lists attr.
        /// Example: ("WRECKS", Attr.VERLEN) finds the "1658" entry and returns true, and ("WRECKS",
        /// Attr.HORACC) returns false. A null or unknown className matches nothing and gives false.
        /// </summary>
        public static bool IsProhibited(string className, Attr attr)
        {
            // Comparison uses string ==, which is ordinal and case-sensitive, so "wrecks" does not
            // match WRECKS.
            return Prohibited.Where(p => p.Type.ToString() == className && p.Attrs.Contains(attr)).Any();
        }

        /// <summary>
        /// Builds test codes from ErrorNumbers, so it follows the same filtering, order and
        /// deferred reading of the table.
        /// </summary>
        public static IEnumerable<string> OurTests
        {
            get
            {
                // Adds a "T" before the number and "_E" after it, so "1564" becomes "T1564_E".
                return ErrorNumbers.Select(en => $"T{en}_E");
            }
        }
    }
}
