/*
 * Models an obstruction feature on point, line or area primitives, with soundings, heights,
 * accuracy values and a required water level. Ten class attributes declare checks that span
 * several properties or other features. Whether SCAMIN is allowed is derived from VALSOU and
 * EXPSOU through ScaminScale, so the two methods always agree. Two helpers report whether the
 * names VALSOU or WATLEV appear in the inherited unknownProps collection.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.OBSTRN;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 obstruction
    /// </summary>
    [ObstrnAttributeCombination]
    [VALSOUHEIGHT]
    [ObstrnLineAreaChecked]
    [ObstrnExpsou3Drgare1Checked]
    [ObstrnExpsou3Drgare2Checked]
    [ObstrnExpsou3DepareChecked]
    [ObstrnExpsou2BathyChecked]
    [ObstrnExpsou1DrgareChecked]
    [ObstrnExpsou1DepareChecked]
    [ObstrnProdctCatobsChecked]
    public class OBSTRN : S57Object, IName, IInfo, IText, IScam, IWatlev
    {
        [CATOBSValidation]
        public int? CATOBS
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

        [EXPSOUValidation]
        public int? EXPSOU
        {
            get;
            set;
        }

        public double? HEIGHT
        {
            get;
            set;
        }

        [NATCONValidation]
        public List<int> NATCON
        {
            get;
            set;
        }

        [NATQUAValidation]
        public List<int> NATQUA
        {
            get;
            set;
        }

        [NATSURValidation]
        public List<int> NATSUR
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

        [PRODCTValidation]
        public List<int> PRODCT
        {
            get;
            set;
        }

        [QUASOUValidation]
        public List<int> QUASOU
        {
            get;
            set;
        }

        public double? SOUACC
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

        [TECSOUValidation]
        public List<int> TECSOU
        {
            get;
            set;
        }

        public double? VALSOU
        {
            get;
            set;
        }

        public double? VERACC
        {
            get;
            set;
        }

        [VERDATValidation]
        public int? VERDAT
        {
            get;
            set;
        }

        public double? VERLEN
        {
            get;
            set;
        }

        /// <summary>
        /// A null WATLEV fails Required; WATLEVValidation then checks the code.
        /// </summary>
        [Required, WATLEVValidation]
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
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.L, PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// The lookup uses the literal string "VALSOU", so it must match the key under which
        /// unknownProps stores the name.
        /// </summary>
        public bool ValsouUnknown()
        {
            return unknownProps.Contains("VALSOU");
        }

        /// <summary>
        /// Despite its spelling, looks up "WATLEV" in unknownProps.
        /// </summary>
        public bool WatlewUnknown()
        {
            return unknownProps.Contains("WATLEV");
        }

        public override string Description => "Obstruction";

        /// <summary>
        /// Defined as the absence of a ScaminScale result, so SCAMIN is refused exactly when
        /// ScaminScale returns null.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return !ScaminScale().HasValue;
        }

        public override int? ScaminScale()
        {
            // Lifted comparisons: a null VALSOU makes the first test false, while a null EXPSOU
            // still passes != 2. For example, VALSOU 35.0 with EXPSOU null gives 4, and VALSOU
            // 35.0 with EXPSOU 2 gives null. VALSOU exactly 30.0 also gives null, because the test
            // is strict.
            if(VALSOU > 30.0 && EXPSOU != 2)
            {
                return 4;
            }
            return null;
        }

        public OBSTRN() { }
    }
}
