/// <summary>
/// 509 Mandatory attribute not populated.
/// </summary>
using S57Lib.Errors;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;

namespace S57Lib.S57ObjectError
{
    /// <summary>Mandatory attribute not populated.</summary>
    public class MandAttrVal : Error
    {

        /// <summary>
        /// Holds the name of the empty attribute. It is readonly, fixed by the constructor, and
        /// read only by DefaultXmlMessage.
        /// </summary>
        public readonly string AttrName;
        /// <summary>
        /// Holds the pairs of class name and attribute name that count as mandatory. The static
        /// constructor fills it once and Check reads it. Matching is exact string equality, so
        /// names must follow the ToString spelling used when it is filled.
        /// </summary>
        private static List<(string ClassName, string AttrName)> list;

        /// <summary>
        /// This constructor is private, so instances come only from the one-argument constructor or
        /// from Check.
        /// </summary>
        private MandAttrVal() { }

        public MandAttrVal(string attrName)
        {
            AttrName = attrName;
        }

        public override string No => @"509";

        public override string Descripton => @"For each feature object listed below where the attribute stated is Null: " +
            @"ARCSLN: NATION; ASLXIS: NATION; CONZNE: NATION; COSARE: NATION; CTNARE: INFORM or TXTDSC;  " +
            @"CUSZNE: NATION; DEPARE: DRVAL1 and DRVAL2;  " +
            @"DEPCNT: VALDCO; DRGARE: DRVAL1; DWRTPT: ORIENT; DWRTCL: ORIENT; EXEZNE: NATION; FSHZNE: NATION; " +
            @"LNDELV: ELEVAT; M_COVR: CATCOV;  " +
            @"M CSCL: CSCALE;  " +
            @"M NSYS: MARSYS or ORIENT;  " +
            @"M QUAL: CATZOC;  " +
            @"M SDAT: VERDAT; " +
            @"M_VDAT: VERDAT; " +
            @"MAGVAR: VALMAG; " +
            @"NEWOBJ: CLSDEF and CLSNAM;  " +
            @"RCTLPT: ORIENT; RESARE: CATREA or RESTRN;  STSLNE: NATION; SWPARE: DRVAL1; " +
            @"TESARE: NATION; TS_PAD: TS_TSP.";

        public override string Message => @"Mandatory attribute has not been populated with a value";

        /// <summary>
        /// Any non-null SpecialXmlMessage replaces the default, even an empty string. Only null
        /// falls back to DefaultXmlMessage.
        /// </summary>
        public override string XmlMessage => SpecialXmlMessage ?? DefaultXmlMessage;

        /// <summary>
        /// Optional replacement text that can be set after construction. It starts as null.
        /// </summary>
        public string SpecialXmlMessage { get; set; } = null;

        /// <summary>
        /// For AttrName DRVAL1 this gives: Mandatory attribute DRVAL1 has not been encoded with a
        /// value.
        /// </summary>
        private string DefaultXmlMessage => @"Mandatory attribute " + AttrName + @" has not been encoded with a value.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, checks 509 and 2000
S-57 ENC Product Specification, Ed. 2.0, § 3.5.2
S-57 Supplement No. 3, ch. 4 § 3.5.2.1";

        public override string Solution => @"Populate mandatory attributes; in these cases the object is meaningless without this value.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Attribute;

        /// <summary>Suppress the usual list of objects as they would not be easily readable</summary>
        public override string ObjectsText => string.Empty;

        /// <summary>
        /// Check only decides whether the class and attribute pair is listed as mandatory. It never
        /// looks at an attribute value, so whether the attribute is really empty must be settled
        /// before the result is used.
        /// </summary>
        public static MandAttrVal Check(string className, string attrName)
        {
            // Contains searches the list linearly, comparing both tuple strings by value. For
            // example, (DEPARE, DRVAL2) is listed, so this returns a new MandAttrVal with AttrName
            // DRVAL2. (DEPARE, VALSOU) is not listed, so it returns null.
            return list.Contains((className, attrName)) ? new MandAttrVal(attrName) : null;
        }

        public override int MaxVldNum => 200;

        /// <summary>
        /// The static constructor runs once, before Check or any other static member is first used,
        /// so the list is complete before the first lookup. Each entry stores the ToString names of
        /// an object type and an attribute, such as M_COVR with its underscore.
        /// </summary>
        static MandAttrVal()
        {
            var l = new List<(string, string)>();
            l.Add((S57ObjectType.ARCSLN.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.ASLXIS.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.CONZNE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.COSARE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.CUSZNE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.DEPARE.ToString(), Attr.DRVAL1.ToString()));
            l.Add((S57ObjectType.DEPARE.ToString(), Attr.DRVAL2.ToString()));
            l.Add((S57ObjectType.DEPCNT.ToString(), Attr.VALDCO.ToString()));
            l.Add((S57ObjectType.DRGARE.ToString(), Attr.DRVAL1.ToString()));
            l.Add((S57ObjectType.DWRTPT.ToString(), Attr.ORIENT.ToString()));
            l.Add((S57ObjectType.DWRTCL.ToString(), Attr.ORIENT.ToString()));
            l.Add((S57ObjectType.EXEZNE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.FSHZNE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.LNDELV.ToString(), Attr.ELEVAT.ToString()));
            l.Add((S57ObjectType.M_COVR.ToString(), Attr.CATCOV.ToString()));
            l.Add((S57ObjectType.M_CSCL.ToString(), Attr.CSCALE.ToString()));
            l.Add((S57ObjectType.M_QUAL.ToString(), Attr.CATZOC.ToString()));
            l.Add((S57ObjectType.M_SDAT.ToString(), Attr.VERDAT.ToString()));
            l.Add((S57ObjectType.M_VDAT.ToString(), Attr.VERDAT.ToString()));
            l.Add((S57ObjectType.MAGVAR.ToString(), Attr.VALMAG.ToString()));
            // CUSZNE with NATION appears a second time here. Contains stops at the first match, so
            // the repeated entry does not change any result.
            l.Add((S57ObjectType.CUSZNE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.NEWOBJ.ToString(), Attr.CLSDEF.ToString()));
            l.Add((S57ObjectType.NEWOBJ.ToString(), Attr.CLSNAM.ToString()));
            l.Add((S57ObjectType.RCTLPT.ToString(), Attr.ORIENT.ToString()));
            l.Add((S57ObjectType.STSLNE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.SWPARE.ToString(), Attr.DRVAL1.ToString()));
            l.Add((S57ObjectType.TESARE.ToString(), Attr.NATION.ToString()));
            l.Add((S57ObjectType.TS_PAD.ToString(), Attr.TS_TSP.ToString()));
            l.Add((S57ObjectType.TS_PNH.ToString(), Attr.T_MTOD.ToString()));
            l.Add((S57ObjectType.T_NHMN.ToString(), Attr.T_MTOD.ToString()));
            list = l;
        }

    } // MandAttrVal
} // S57Lib.S57ObjectError
