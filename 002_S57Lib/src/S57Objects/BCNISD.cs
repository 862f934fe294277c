/*
 * Declares a point feature object class for a beacon. It supplies a description, hands the scamin
 * check to the base helper ScaminMayNotUsedForEquipment, and returns a scale value that depends on
 * the base IsSlave check. Its static primitive list allows PRIM.P only. Attributes with one value
 * are nullable ints, attributes with several values are List<int>, and only BCNSHP and COLOUR are
 * marked Required.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Beacon isolated danger
    /// </summary>
    /// <remarks>
    /// IHO: S-101
    /// 
    /// Remarks: -
    /// </remarks>
    public class BCNISD : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Beacon, isolated danger";

        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();

        /// <summary>
        /// Returns 4 when IsSlave() is true and null otherwise; the other beacon classes in this
        /// document return 3 in the same case.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 4;
            return null;
        }

        /// <summary>
        /// Being static, this one list is shared by all BCNISD instances through ValidPRIMS, so any
        /// change to it affects every instance.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.P
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// For a nullable int, Required fails only on null, so any number, zero included, passes;
        /// any further check comes from BCNSHPValidation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [BCNSHPValidation]
        public int? BCNSHP { get; set; }

        /// <summary>
        /// For a list, Required only rejects null, so an empty COLOUR list still passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        public double? ELEVAT { get; set; }
        public double? HEIGHT { get; set; }

        [MARSYSValidation]
        public int? MARSYS { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }
        public string PEREND { get; set; }
        public string PERSTA { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public double? VERLEN { get; set; }

        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        public string PICREP { get; set; }
    }
}
