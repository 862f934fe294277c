/*
 * Models a producer-defined feature that may sit on point, line or area primitives. It carries the
 * widest attribute set in this group, from colours and conspicuity to water level, pictures and
 * symbol instructions. Its two class names are required, and the NewobjDefnValidation and
 * NewobjInformChecked class attributes declare checks across several properties. The SCAMIN scale
 * is fixed at 4.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.NEWOBJ;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 must be attributed by Producer. No default display. At least two of OBJNAM, NATION & INFORM must be attributed.
    /// National hydrographic offices may field their own definitions
    /// </summary>
    [NewobjDefnValidation]
    [NewobjInformChecked]
    public class NEWOBJ : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam, IWatlev
    {
        /// <summary>
        /// For strings, Required also rejects an empty or whitespace-only value by default, so
        /// CLSDEF must hold text, not just be non-null.
        /// </summary>
        [Required]
        public string CLSDEF
        {
            get;
            set;
        }

        /// <summary>
        /// Same rule as CLSDEF: a null, empty or blank CLSNAM fails validation.
        /// </summary>
        [Required]
        public string CLSNAM
        {
            get;
            set;
        }

        /// <summary>
        /// COLOUR and COLPAT are lists, so several codes can be stored in order; both start as
        /// null.
        /// </summary>
        [COLOURValidation]
        public List<int> COLOUR
        {
            get;
            set;
        }

        [COLPATValidation]
        public List<int> COLPAT
        {
            get;
            set;
        }

        [CONDTNValidation]
        public int? CONDTN
        {
            get;
            set;
        }

        [CONRADValidation]
        public int? CONRAD
        {
            get;
            set;
        }

        [CONVISValidation]
        public int? CONVIS
        {
            get;
            set;
        }

        public string DATEND
        {
            get;
            set;
        }

        public string DATSTA
        {
            get;
            set;
        }

        /// <summary>
        /// NATION is a string, not a numeric code, but still carries its own validation attribute.
        /// </summary>
        [NATIONValidation]
        public string NATION
        {
            get;
            set;
        }

        public string NOBJNM
        {
            get;
            set;
        }

        public string OBJNAM
        {
            get;
            set;
        }

        public string PEREND
        {
            get;
            set;
        }

        public string PERSTA
        {
            get;
            set;
        }

        [RESTRNValidation]
        public List<int> RESTRN
        {
            get;
            set;
        }

        [STATUSValidation]
        public List<int> STATUS
        {
            get;
            set;
        }

        /// <summary>
        /// WATLEV is optional here, unlike in OBSTRN, where it is required.
        /// </summary>
        [WATLEVValidation]
        public int? WATLEV
        {
            get;
            set;
        }

        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }

        public string PICREP
        {
            get;
            set;
        }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// SYMINS is kept as raw text with no validation attached.
        /// </summary>
        public string SYMINS
        {
            get;
            set;
        }

        /// <summary>
        /// PRIM.P, PRIM.L and PRIM.A are all accepted.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.L, PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "New Object";

        public override int? ScaminScale()
        {
            return 4;
        }

        public NEWOBJ() { }

    }
}
