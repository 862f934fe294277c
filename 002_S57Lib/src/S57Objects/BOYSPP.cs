/*
 * Models a special-purpose buoy in the same pattern as the other buoy classes, with one
 * difference: CATSPM is a required multi-valued category list. The object is limited to point
 * geometry. Its scale value comes only from IsSlave, and the SCAMIN check goes through the shared
 * equipment helper.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class BOYSPP : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        [Required]
        [BOYSHPValidation]
        public int? BOYSHP { get; set; }

        /// <summary>
        /// CATSPM is a list, so one buoy can hold several category codes. Required rejects only a
        /// null list, and an empty list passes.
        /// </summary>
        [Required]
        [CATSPMValidation]
        public List<int> CATSPM { get; set; }

        [Required]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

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

        public double? VERLEN { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Returns the static single-point list that all instances share, not a copy of it.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Buoy, special purpose/general";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.P };

        public override bool ScaminMayNotUsed() { return ScaminMayNotUsedForEquipment(); }
        /// <summary>
        /// Returns 3 when IsSlave() is true and null otherwise, the same as the other buoys.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }
    }
}
