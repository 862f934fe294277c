/*
 * Models an overhead pipeline feature, PIPOHD. Its properties are checked one by one and also by
 * three class-level checks attached to the type, and only PRIM.L geometry is allowed. ScaminScale
 * chooses a scale category from the feature's FRID geometry and the water geometry of its S57Tree.
 * If that does not decide it, it falls back to the CONVIS and CONRAD values.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    [S57CheckedAttribute.PIPOHD.PipohdScaminNotDefinedChecked]
    [S57CheckedAttribute.PIPOHD.PipohdStatusCatpipProdctChecked]
    [S57CheckedAttribute.PIPOHD.VERCLRValidation]
    public class PIPOHD : S57Object, IDate, IName, IInfo, IText, IScam
    {
        [CATPIPValidation]
        public int? CATPIP { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }
      
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [PRODCTValidation]
        public List<int> PRODCT { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }
      
        /// <summary>
        /// VERACC and VERCLR are plain nullable doubles with no property-level validator. VERCLR is
        /// covered by the class-level VERCLRValidation instead.
        /// </summary>
        public double? VERACC { get; set; }
       
        public double? VERCLR { get; set; }
    
        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.L };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Pipeline, overhead";
        public override int? ScaminScale()
        {
            // A missing or invalid feature geometry returns null, so no spatial test runs on
            // unusable data.
            if (FRID.Geometry?.IsValid != true)
                return null;
            // The water test runs before the visibility test, so a conspicuous pipeline over water
            // still gets 4, not 3. If the tree has no valid water geometry, this step is skipped.
            if (FRID.S57Tree.WaterGeometry?.IsValid == true && (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry)))
                return 4;
            // Either flag equal to 1 is enough, and a null value compares false. Example: a
            // pipeline away from water with CONVIS 2 and CONRAD 1 returns 3; with both null it
            // returns 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;
        }
    }
}
