/*
 * Models a restricted area that is allowed only with PRIM.A. Two class-level attributes named
 * after CATREA and RESTRN are attached to the whole object rather than to one property, and each
 * of those lists also has its own property-level validator. Every attribute is nullable and
 * optional. The object supplies its description and a fixed SCAMIN scale value of 3.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.RESARE;

namespace S57Lib.S57Objects
{
    [CATREARESTRNValidation]
    [CATREARESTRNNull]
    public class RESARE : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        /// <summary>
        /// CATREA and RESTRN are lists, so each can hold several coded values. A null list means
        /// the attribute is absent, which is a different value from an empty list.
        /// </summary>
        [CATREAValidation]
        public List<int>? CATREA { get; set; }
        
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
         
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }

        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
         
        [RESTRNValidation]
        public List<int>? RESTRN { get; set; }
         
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Restricted area";

        public override int? ScaminScale()
        {
            return 3;
        }

        // Attribute A: CATREA, DATEND, DATSTA, NOBJNM, OBJNAM, RESTRN, STATUS
        // Attribute B: INFORM, NINFOM, NTXTDS, SCAMAX, SCAMIN, TXTDSC
    }
}
