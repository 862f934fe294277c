/*
 * Models a feature object described as a Recommended Traffic Lane Part, allowed with PRIM.P or
 * PRIM.A. Its attribute values are nullable properties, where null means the attribute is not set.
 * It overrides the base description text and returns a fixed SCAMIN scale value.
 */
using System.ComponentModel.DataAnnotations;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    public class RCTLPT : S57Object, IDate, IBaseDate, IInfo, IText, IScam
    {
        private static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public string? DATEND { get; set; }
        public string? DATSTA { get; set; }
         
        /// <summary>
        /// ORIENT carries the DataAnnotations Required attribute, so validation reports the object
        /// as invalid whenever ORIENT is null.
        /// </summary>
        [Required]
        public double? ORIENT { get; set; }
         
        [STATUSValidation]
        public List<int>? STATUS { get; set; }
         
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
         
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        // ===========================================================================
        public override string Description => "Recommended Traffic Lane Part";

        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
