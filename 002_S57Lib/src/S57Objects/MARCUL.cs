/*
 * Models a feature object described as "Marine farm/culture" on point, line or area primitives,
 * combining sounding, level, restriction and status attributes under three class-level attributes.
 * ScaminScale ranks a farm with EXPSOU 2 or a shallow VALSOU above one with restrictions.
 * ValsouUnknown and WatlewUnknown report whether a property name is held in the inherited
 * unknownProps collection.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.MARCUL.VALSOUValidation]
    [S57CheckedAttribute.MARCUL.MarculMissingWatlev]
    [S57CheckedAttribute.MARCUL.MarculAttributeCombination]
    public class MARCUL :
        S57Object,
        IDate,
        IBaseDate,
        IName,
        IPer,
        IInfo,
        IText,
        IScam,
        IWatlev
    {
        [CATMFAValidation]
        public int? CATMFA { get; set; }

        // IDate
        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        [EXPSOUValidation]
        public int? EXPSOU { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

        // IPer
        public string PEREND { get; set; }
        public string PERSTA { get; set; }

        [QUASOUValidation]
        public List<int> QUASOU { get; set; }

        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        public double? SOUACC { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VALSOU { get; set; }

        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public double? VERLEN { get; set; }

        [WATLEVValidation]
        public int? WATLEV { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for MARCUL.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.L,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        /// <summary>
        /// Tests for the exact string "VALSOU"; a name in any other case or spelling returns false.
        /// </summary>
        public bool ValsouUnknown()
        {
            return unknownProps.Contains("VALSOU");
        }

        /// <summary>
        /// Checks for the "WATLEV" entry in the same way that ValsouUnknown checks for "VALSOU".
        /// </summary>
        public bool WatlewUnknown()
        {
            return unknownProps.Contains("WATLEV");
        }

        public override string Description => "Marine farm/culture";

        public override int? ScaminScale()
        {
            if (!(FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }

            // The depth test runs before the RESTRN test, so a restricted farm with VALSOU 12
            // still gets 4. A null VALSOU skips the comparison; VALSOU 30 gives 4, and VALSOU 30.5
            // falls through.
            if (EXPSOU == 2 || (VALSOU != null && VALSOU <= 30))
            {
                return 4;
            }

            // Any non-null list counts, an empty one included, so RESTRN = [] gives 3.
            if (RESTRN != null)
            {
                return 3;
            }

            return 1;
        }
    }
}
