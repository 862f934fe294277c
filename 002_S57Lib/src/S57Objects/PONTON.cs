/*
 * Models a PONTON feature limited to PRIM.L and PRIM.A geometry, with period and date attributes,
 * a NATCON list and the CONVIS and CONRAD flags. Its two overrides agree on the primitive: for
 * PRIM.A or PRIM.P, ScaminNotPermitted reports true and ScaminScale returns null. As a result,
 * only line features get a scale category, which is chosen from CONVIS and CONRAD.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class PONTON : S57Object, IDate, IName, IPer, IInfo, IText, IScam
    {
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

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        public string PEREND { get; set; }

        public string PERSTA { get; set; }
       
        [STATUSValidation]
        public List<int> STATUS { get; set; }
       
        public double? VERACC { get; set; }
      
        public double? VERLEN { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Pontoon";
        /// <summary>
        /// Reads the primitive of the actual feature from FRID, not the list of allowed ones in
        /// ValidPRIMS.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            if (FRID.PRIM == PRIM.A || FRID.PRIM == PRIM.P)
                return true;
            return false;
        }
        public override int? ScaminScale()
        {
            // This is the same primitive test as in ScaminNotPermitted, so a feature is never both
            // barred from SCAMIN and given a scale.
            if (FRID.PRIM == PRIM.A || FRID.PRIM == PRIM.P)
                return null;
            // For a line feature, CONVIS or CONRAD equal to 1 gives 3, and any other value or null
            // gives 2. Example: CONVIS 2 with CONRAD null returns 2.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 2;
        }
    }
}
