/*
 * Models an RCRTCL feature, allowed only as PRIM.L. It has a mandatory CATTRK, an optional ORIENT,
 * DRVAL1/DRVAL2 depths, sounding quality and technique lists, TRAFIC, and period and date
 * attributes. ORIENT is optional on the property, but the class carries a class-level
 * RcrtclOrientChecked check. ScaminScale always returns 3.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    [S57CheckedAttribute.RCRTCL.RcrtclOrientChecked]
    public class RCRTCL : S57Object, IDate, IName, IPer, IInfo, IText, IScam, IDrval
    {
        /// <summary>
        /// Required turns a null CATTRK into a validation failure, and CATTRKValidation applies
        /// alongside it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        [CATTRKValidation]
        [Required]
        public int? CATTRK { get; set; }
     
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }
       
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }
       
        /// <summary>
        /// DRVAL1 and DRVAL2 are separate nullable doubles, and no order between them is enforced
        /// here.
        /// </summary>
        public double? DRVAL1 { get; set; }
       
        public double? DRVAL2 { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }
      
        public double? ORIENT { get; set; }

        public string PEREND { get; set; }

        public string PERSTA { get; set; }

        /// <summary>
        /// QUASOU and TECSOU are lists of codes, while SOUACC is an unvalidated double.
        /// </summary>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }
     
        public double? SOUACC { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        [TECSOUValidation]
        public List<int> TECSOU { get; set; }

        [TRAFICValidation]
        public int? TRAFIC { get; set; }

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
        public override string Description => "Recommended route centerline";
        /// <summary>
        /// Fixed category for every feature of this class.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
