/*
 * Models a bridge that may be a point, line or area. The class-level attributes are only markers,
 * and the code that reads them carries out the checks they name, which include required CATBRG and
 * clearance values. IsOpen sorts the bridge by its category codes. ScaminScale uses spatial
 * predicates to test the bridge geometry against the tree's water and land geometries, and picks a
 * value from where the bridge lies.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.BRIDGE.CATBRGRequired]
    [S57CheckedAttribute.BRIDGE.VERCCLRequired]
    [S57CheckedAttribute.BRIDGE.VERCLRRequired]
    [S57CheckedAttribute.BRIDGE.BridgeCatbrgClearance2Checked]
    [S57CheckedAttribute.BRIDGE.BridgeCatbrgClearance1Checked]
    [S57CheckedAttribute.BRIDGE.BridgePylonsNavWaterChecked]
    [S57CheckedAttribute.BRIDGE.BridgeScaminNotDefinedChecked]
    public class BRIDGE : S57Object, IDate, IBaseDate, IName, IInfo, IText, IPicrep, IScam
    {
        [CATBRGValidation]
        public List<int> CATBRG { get; set; }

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

        public string DATEND { get; set; }

        public string DATSTA { get; set; }

        public double? HORACC { get; set; }

        public double? HORCLR { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        public double? VERACC { get; set; }

        public double? VERCCL { get; set; }

        public double? VERCLR { get; set; }

        public double? VERCOP { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        /// <summary>
        /// True when CATBRG holds any of codes 2, 3, 4, 5, 7 or 8. A null or empty list gives
        /// false. For example [1] gives false and [1,3] gives true.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                if (CATBRG == null) return false;
                return CATBRG.Contains(2) || CATBRG.Contains(3) || CATBRG.Contains(4) || CATBRG.Contains(5) || CATBRG.Contains(7) || CATBRG.Contains(8);
            }
        }
        public override string Description => "Bridge";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.L, PRIM.A };
        public override int? ScaminScale()
        {
            // A missing or invalid geometry returns null right away, so the later predicates never
            // run on it.
            if (!(FRID.Geometry?.IsValid ?? false))
                return null;

            // This path needs FRID.S57Tree to be set, because only its geometries are
            // null-checked. The water test runs first, so a bridge that touches both water and
            // land gets 4. The Crosses test catches a line that runs across an area boundary.
            if (FRID.S57Tree.WaterGeometry?.IsValid ?? false)
            {
                if (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) || FRID.Geometry.Overlaps(FRID.S57Tree.WaterGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry))
                    return 4;
            }

            // Only reached when no water test matched. On land, CONVIS or CONRAD equal to 1 gives
            // 3 and anything else, null included, gives 1. A bridge that touches neither geometry
            // gives null.
            if (FRID.S57Tree.LndareGeometry?.IsValid ?? false)
            {
                if (FRID.Geometry.CoveredBy(FRID.S57Tree.LndareGeometry) || FRID.Geometry.Overlaps(FRID.S57Tree.LndareGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.LndareGeometry))
                {
                    if (CONVIS == 1 || CONRAD == 1)
                        return 3;
                    return 1;
                }
            }
            return null;
        }
    }
}
