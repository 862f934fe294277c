/*
 * Holds a traffic signal station's required category list, date and period strings, names, status
 * and scale limits. It is valid only as a point, and ScaminScale always returns 1. Its answer to
 * ScaminMayNotUsed comes from the base class's equipment rule, the same rule SISTAW uses.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class SISTAT : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// RequiredAttribute rejects null. For a non-string value such as this list, any non-null
        /// instance passes, so an empty list still satisfies it and only CATSITValidation can judge
        /// the contents.
        /// </summary>
        [Required]
        [CATSITValidation]
        public List<int>? CATSIT { get; set; }
        public string? COMCHA { get; set; }
        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        public string? PEREND { get; set; }
        public string? PERSTA { get; set; }
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = [PRIM.P];
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Signal station, traffic";

        /// <summary>
        /// Delegates to the inherited ScaminMayNotUsedForEquipment and adds no condition of its
        /// own.
        /// </summary>
        public override bool ScaminMayNotUsed()
        {
            return ScaminMayNotUsedForEquipment();
        }
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
