/*
 * Models a lateral buoy as an S57Object whose attributes are nullable properties, so an attribute
 * that is absent stays null instead of turning into zero. Validation attributes limit the values.
 * Required makes BOYSHP, CATLAM and COLOUR mandatory. The overrides limit the geometry to points
 * and derive a scale value from IsSlave.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class BOYLAT : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        [Required]
        [BOYSHPValidation]
        public int? BOYSHP { get; set; }

        [Required]
        [CATLAMValidation]
        public int? CATLAM { get; set; }

        /// <summary>
        /// Required from DataAnnotations only rejects null here, so an empty COLOUR list still
        /// passes that check.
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
        /// Returns the one static list that all instances share, so adding to it would change the
        /// allowed primitives for every lateral buoy.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Buoy, lateral";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.P };
        public override bool ScaminMayNotUsed() { return ScaminMayNotUsedForEquipment(); }
        /// <summary>
        /// Gives 3 when IsSlave() is true and null otherwise, so a buoy that is not a slave gets no
        /// scale value from this method.
        /// </summary>
        public override int? ScaminScale()
        {
            if (IsSlave())
                return 3;
            return null;
        }

    }
}
