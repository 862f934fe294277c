/*
 * Declares the S-57 feature class for a tunnel, which accepts point, line and area primitives and
 * carries two class-level checks. Unlike its fixed-value siblings, ScaminScale here depends on
 * position: it tests the feature's geometry against the water and land-area geometries held on
 * FRID.S57Tree. The result is null when nothing applies.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.TUNNEL;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// These class-level checks apply to the tunnel as a whole, not to any single property.
    /// </summary>
    [TunnelCoversNonHydroFeatChecked, TunnelCoversCanalsChecked]
    public class TUNNEL : S57Object, IName, IInfo, IText, IPicrep, IScam
    {
        public double? BURDEP { get; set; }
        [CONDTNValidation]
        public int? CONDTN { get; set; }
        public double? HORACC { get; set; }
        public double? HORCLR { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VERACC { get; set; }
        public double? VERCLR { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public string PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Tunnel"; }

        public override int? ScaminScale()
        {
            // A geometry that is null or not valid gets null, because the spatial predicates below
            // need a valid geometry.
            if (FRID.Geometry?.IsValid != true)
                return null;

            // Water is tested before land, so a tunnel that crosses both (for example, a line from
            // shore out under a channel) gets 4 and not 1.
            if (FRID.S57Tree.WaterGeometry?.IsValid == true)
            {
                // A geometry that only touches the water boundary, or that contains the whole
                // water geometry, matches none of these three predicates.
                if (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) ||
                    FRID.Geometry.Overlaps(FRID.S57Tree.WaterGeometry) ||
                    FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry))
                {
                    return 4;
                }
            }
            // This branch is reached only when the water test did not return, so its value of 1
            // applies to geometries that lie on land only.
            if (FRID.S57Tree.LndareGeometry?.IsValid == true)
            {
                if (FRID.Geometry.CoveredBy(FRID.S57Tree.LndareGeometry) ||
                    FRID.Geometry.Overlaps(FRID.S57Tree.LndareGeometry) ||
                    FRID.Geometry.Crosses(FRID.S57Tree.LndareGeometry))
                {
                    return 1;
                }
            }
            // This path is reached when neither geometry is valid, or when the tunnel relates to
            // neither of them through the three predicates.
            return null;
        }
    }
}
