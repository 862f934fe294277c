/*
 * Models a PRDARE feature for PRIM.P or PRIM.A geometry. It has a mandatory, validated CATPRA,
 * elevation, height and vertical data, a PRODCT list and a PICREP picture reference. A class-level
 * CATPRA check is also attached to the type. ScaminScale ignores geometry and depends only on the
 * CONVIS and CONRAD flags.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using System.Diagnostics.CodeAnalysis;

namespace S57Lib.S57Objects
{
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    [S57CheckedAttribute.PRDARE.PrdareCatpraDoesNotDisplayChecked]
    public class PRDARE : S57Object, IDate, IName, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// Required from DataAnnotations fails validation when CATPRA is null, so an unset category
        /// is rejected even though the type is nullable. CATPRAValidation applies alongside it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        [CATPRAValidation]
        [Required]
        public int? CATPRA { get; set; }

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
       
        /// <summary>
        /// ELEVAT, HEIGHT, VERACC and VERLEN have no validators here, so any double, including a
        /// negative one, is accepted at this level.
        /// </summary>
        public double? ELEVAT { get; set; }

        public double? HEIGHT { get; set; }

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
        
        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Production / storage area";
        public override int? ScaminScale()
        {
            // Either flag at 1 returns 3; otherwise the result is 1, including when both are null.
            // Example: CONVIS 1 with CONRAD 2 returns 3, while CONVIS 2 with CONRAD 2 returns 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;
        }
    }
}
