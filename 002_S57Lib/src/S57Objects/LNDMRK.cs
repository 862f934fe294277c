/*
 * Models a feature object described as "Landmark" that may be a point, line or area, with
 * list-valued and nullable attributes each checked by its own validation attribute. ScaminScale
 * chooses a scale class from the geometry and three attributes, and returns null when no valid
 * geometry is attached.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [BuisglLndmrkLightsChecked]
    public class LNDMRK :
        S57Object,
        IName,
        IInfo,
        IText,
        IPicrep,
        IScam
    {
        /// <summary>
        /// Required only rejects null here; an empty list still passes, so any check on the codes
        /// themselves is left to CATLMKValidation.
        /// </summary>
        [Required]
        [CATLMKValidation]
        public List<int> CATLMK { get; set; }

        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        [Required]
        [CONVISValidation]
        public int? CONVIS { get; set; }

        public double? ELEVAT { get; set; }

        [FUNCTNValidation]
        public List<int> FUNCTN { get; set; }

        public double? HEIGHT { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public double? VERLEN { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        // IPicrep
        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for LNDMRK.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.L,
            PRIM.A
        };

        /// <summary>
        /// Returns the shared static list itself, so every LNDMRK instance sees the same three PRIM
        /// values.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }



        public override string Description => "Landmark";

        public override int? ScaminScale()
        {
            // A null geometry and an invalid geometry both end here: the ?. yields null, the ??
            // turns it into false, and the method returns null.
            if (!(FRID.Geometry?.IsValid ?? false))
                return null;

            // One condition is enough, and a null FUNCTN counts as not containing 33. Example:
            // CONVIS 2, CONRAD null and FUNCTN [4, 33] give 3, while FUNCTN [4] gives 1.
            if (CONVIS == 1 || CONRAD == 1 || (FUNCTN?.Contains(33) ?? false))
            {
                return 3;
            }
            return 1;
        }
    }
}
