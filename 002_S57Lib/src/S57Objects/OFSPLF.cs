/*
 * Models an offshore-platform feature on point or area primitives, with categories, visual
 * properties, heights and display-scale bounds. Its SCAMIN scale is not fixed. ScaminScale
 * compares the feature's own geometry, reached through FRID, with the OspareGeometry held by
 * FRID.S57Tree. It picks 3 when one of three spatial tests matches and 4 otherwise, or null when
 * its own geometry is unusable.
 */
using S57Lib.S57Attribute;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 offshore platform
    /// </summary>
    public class OFSPLF : S57Object, IDate, IBaseDate, IName, IInfo, IText, IPicrep, IScam
    {
        [CATOFPValidation]
        public List<int> CATOFP
        {
            get;
            set;
        }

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

        [CONVISValidation]
        public int? CONVIS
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

        [STATUSValidation]
        public List<int> STATUS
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
        /// PRIM.P and PRIM.A only; no line geometry.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Offshore platform";

        public override int? ScaminScale()
        {
            // A null geometry yields null from ?., and ?? false turns that into false, so missing
            // and invalid geometry both end here.
            if (!(FRID.Geometry?.IsValid ?? false))
            {
                //Safety net
                return null;
            }
            else if (!(FRID.S57Tree.OspareGeometry?.IsValid ?? false))
            {
                // A null or invalid OspareGeometry also falls back to 4.
                return 4;
            }
            else if (FRID.S57Tree.OspareGeometry.Covers(FRID.Geometry) ||
                    FRID.S57Tree.OspareGeometry.Overlaps(FRID.Geometry) ||
                    FRID.Geometry.Covers(FRID.S57Tree.OspareGeometry))
            {
                // Scale 3 when the area covers the platform, overlaps it, or is covered by it; for
                // example, a platform point lying inside the area is covered and gets 3.
                return 3;
            }
            // A platform apart from the area gets 4, the same value as when no usable area
            // geometry exists.
            return 4;
        }

        public OFSPLF() { }

    }
}
