/*
 * Models a feature object described as "Mooring/warping facility" on point, line or area
 * primitives, with coded attributes such as BOYSHP, CATMOR, COLOUR and CONVIS, of which only
 * CATMOR is marked Required. ScaminScale returns null without a valid geometry, 3 when CONVIS or
 * CONRAD equals 1, and 2 otherwise.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.MORFAC.MorfacBoyshpCatmorChecked]
    public class MORFAC :
        S57Object,
        IDate,
        IBaseDate,
        IName,
        IPer,
        IInfo,
        IText,
        IPicrep,
        IScam,
        IWatlev
    {
        [BOYSHPValidation]
        public int? BOYSHP { get; set; }

        /// <summary>
        /// Required rejects only a null CATMOR; which codes are allowed is left to
        /// CATMORValidation.
        /// </summary>
        [Required]
        [CATMORValidation]
        public int? CATMOR { get; set; }

        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        /// <summary>
        /// DATEND and DATSTA are plain strings, and this class does not check their format.
        /// </summary>
        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        public double? HEIGHT { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

        // IPer
        public string PEREND { get; set; }
        public string PERSTA { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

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

        // IPicrep
        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for MORFAC.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.L,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Mooring/warping facility";

        public override int? ScaminScale()
        {
            // A null FRID.Geometry and an invalid one both return null here, before any attribute
            // is read.
            if (!(FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }

            // Same test as LNDMRK without the FUNCTN clause, and the fallback here is 2 rather
            // than 1. Example: CONVIS 2 with CONRAD 1 gives 3, and both null gives 2.
            if (CONVIS == 1 || CONRAD == 1)
            {
                return 3;
            }

            return 2;
        }
    }
}
