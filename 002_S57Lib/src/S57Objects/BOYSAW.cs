/*
 * Models a safe-water buoy with the same shape as the lateral buoy but without CATLAM: BOYSHP and
 * COLOUR are required, only point geometry is allowed, and the scale value depends only on
 * IsSlave. Nullable properties keep absent attributes distinct from zero values.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class BOYSAW : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        [Required]
        [BOYSHPValidation]
        public int? BOYSHP { get; set; }

        /// <summary>
        /// Required fails only when COLOUR is null; an empty list passes.
        /// </summary>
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
        /// All instances share the static point-only list, so a change to it affects every
        /// safe-water buoy.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Buoy, safe water";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.P };

        public override bool ScaminMayNotUsed() { return ScaminMayNotUsedForEquipment(); }
        /// <summary>
        /// Yields 3 for a slave object and null for any other, with no check on attributes or
        /// geometry.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }
    }
}
