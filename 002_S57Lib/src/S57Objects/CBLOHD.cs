/*
 * Models an overhead cable as a line. Marker attributes require vertical clearance values and
 * check SCAMIN. ScaminScale tests the cable against the tree's water geometry and then falls back
 * to the conspicuity attributes.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.CBLOHD.VERCSAVERCLRRequired]
    [S57CheckedAttribute.CBLOHD.CblohdScaminNotDefinedChecked]
    public class CBLOHD : S57Object, IDate, IBaseDate, IName, IInfo, IText, IScam
    {
        [CATCBLValidation]
        public int? CATCBL { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

        public double? ICEFAC { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VERACC { get; set; }

        public double? VERCLR { get; set; }

        public double? VERCSA { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Cable, overhead";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.L};
        public override int? ScaminScale()
        {

            // An invalid or missing geometry returns null before FRID.S57Tree is used. Past this
            // point S57Tree must be non-null.
            if (!(FRID.Geometry?.IsValid ?? false))
                return null;

            // Unlike BRIDGE, there is no Overlaps test here. A line covered by the water or
            // crossing it gives 4.
            if (FRID.S57Tree.WaterGeometry?.IsValid ?? false)
            {
                if (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry))
                    return 4;
            }

            // There is no land test, so any valid cable that misses the water gets 3 when CONVIS
            // or CONRAD equals 1, and 1 otherwise.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;



        }
    }
}
