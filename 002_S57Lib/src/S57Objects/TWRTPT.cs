/*
 * Declares the S-57 feature class for a two-way route part, which accepts only PRIM.A. ORIENT and
 * TRAFIC are required, several coded attributes are checked by their own validation attributes,
 * and ScaminNotPermitted always returns true.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class TWRTPT : S57Object, IDate, IBaseDate, IInfo, IText, IScam, IDrval
    {
        [CATTRKValidation]
        public int? CATTRK { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        /// <summary>
        /// DRVAL1 and DRVAL2 have no attribute relating them, so nothing at this level requires
        /// DRVAL1 to be at most DRVAL2.
        /// </summary>
        public double? DRVAL1 { get; set; }
        public double? DRVAL2 { get; set; }
        /// <summary>
        /// ORIENT is nullable so that an unset value is null and fails Required, instead of
        /// defaulting to 0.
        /// </summary>
        [Required]
        public double? ORIENT { get; set; }
        /// <summary>
        /// QUASOU and TECSOU are lists of codes, so Required is not used here and a null or empty
        /// list is allowed by these attributes.
        /// </summary>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }
        public double? SOUACC { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        [TECSOUValidation]
        public List<int> TECSOU { get; set; }
        /// <summary>
        /// TRAFIC has to be present to pass Required, and then it must also pass TRAFICValidation.
        /// </summary>
        [Required, TRAFICValidation]
        public int? TRAFIC { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new() { PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }
        public override string Description { get => "Two-way route  part"; }

        public override bool ScaminNotPermitted() => true;
    }
}
