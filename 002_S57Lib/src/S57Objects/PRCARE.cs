/*
 * Models a PRCARE feature for PRIM.P or PRIM.A geometry. It carries only date, restriction,
 * status, information, text and scale properties, with no name properties, and has a class-level
 * INFORM/TXTDSC check attached. ScaminNotPermitted is forced to true for every instance.
 * ScaminScale is not overridden here, so its result comes from S57Object.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;

namespace S57Lib.S57Objects
{
    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    [S57CheckedAttribute.PRCARE.INFORMTXTDSCValidation]
    public class PRCARE : S57Object, IDate, IInfo, IText, IScam
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }
       
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }
       
        /// <summary>
        /// RESTRN and STATUS are null until assigned, and an empty list counts as a separate value.
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Precautionary area";
        /// <summary>
        /// Returns true whatever the attributes or geometry, so SCAMIN is treated as not permitted
        /// for every feature of this class.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
