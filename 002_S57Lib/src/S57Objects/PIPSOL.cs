/*
 * Models a PIPSOL pipeline feature for PRIM.P or PRIM.L geometry. Alongside the date, name, text
 * and scale properties it carries the depth values DRVAL1/DRVAL2 and BURDEP. Two class-level
 * checks are attached in addition to the per-property validators. ScaminScale tests the FRID
 * geometry first against the tree's water geometry and then against its LndareGeometry, and
 * returns 3, 1 or null.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    [S57CheckedAttribute.PIPSOL.PipsolScaminNotDefinedChecked]
    [S57CheckedAttribute.PIPSOL.PipsolStatusCatpipChecked]
    public class PIPSOL : S57Object, IDate, IName, IInfo, IText, IScam, IDrval
    {
        public double? BURDEP { get; set; }

        [CATPIPValidation]
        public int? CATPIP { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }
       
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }
      
        /// <summary>
        /// DRVAL1 and DRVAL2 are independent nullable doubles; nothing here requires both of them
        /// or checks their order.
        /// </summary>
        public double? DRVAL1 { get; set; }
      
        public double? DRVAL2 { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [PRODCTValidation]
        public List<int> PRODCT { get; set; }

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

        static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.L };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Pipeline, submarine/on land";
        public override int? ScaminScale()
        {
            // Without a valid geometry no spatial test is run, and the result is null.
            if (FRID.Geometry?.IsValid != true)
                return null;
            // Water takes precedence: a pipeline that both crosses water and touches land returns
            // 3, because this check runs first.
            if (FRID.S57Tree.WaterGeometry?.IsValid == true && (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry)))
                return 3;
            // The land test also accepts Overlaps, which the water test does not.
            if (FRID.S57Tree.LndareGeometry?.IsValid == true && (FRID.Geometry.CoveredBy(FRID.S57Tree.LndareGeometry) || FRID.Geometry.Overlaps(FRID.S57Tree.LndareGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.LndareGeometry)))
                return 1;
            // Geometry that meets neither region returns null, and so does a tree that lacks both
            // valid regions.
            return null;
        }
    }
}
