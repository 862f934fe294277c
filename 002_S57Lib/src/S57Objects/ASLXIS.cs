/*
 * Declares a line feature object class. The base class reads its primitive list through
 * ValidPRIMS, ScaminMayNotUsed always answers true, and the properties carry attribute values,
 * with NATION the only one marked Required.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class ASLXIS : S57Object, IDate, IBaseDate, IName, IInfo, IText, IPicrep, IScam
    {
        public override string Description => "Archipelagic Sea Lane Axis";

        public override bool ScaminMayNotUsed() => true;

        /// <summary>
        /// Holds only PRIM.L, and because it is static every ASLXIS instance gets this same list
        /// object.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>{
            PRIM.L
        };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        /// <summary>
        /// RequiredAttribute rejects null, empty and whitespace-only strings by default, so a blank
        /// NATION fails validation.
        /// </summary>
        [NATIONValidation]
        [System.ComponentModel.DataAnnotations.Required()]
        public string NATION { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public string PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
    }
}
