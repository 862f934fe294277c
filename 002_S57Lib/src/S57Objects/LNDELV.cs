/*
 * Represents a land-elevation chart feature whose nullable attributes are checked by validation
 * attributes, which may be placed on the class or on single properties. It allows only point and
 * line primitives, and it picks a scale-minimum category from the feature's geometry and its
 * CONVIS value.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.LNDELV;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// object classes beginning with LND deal with the discribing and usage of land areas.
    /// </summary>
    [LndelvLineNoLndareChecked]
    [LndelvPointNoLndareWreckChecked]
    public class LNDELV : S57Object, IName, IInfo, IText, IScam
    {
        [CONVISValidation]
        public int? CONVIS { get; set; }
        /// <summary>
        /// ELEVAT is nullable, but Required makes a null value fail validation.
        /// </summary>
        [Required]
        public double? ELEVAT { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public double? VERACC { get; set; }
        [VERDATValidation]
        public int? VERDAT { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        #region SCAMIN
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        #endregion
        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description
        {
            get
            {
                return "Land elevation";
            }
        }

        /// <summary>
        /// An invalid or null geometry gives null, a point with CONVIS 1 gives 3, and anything else
        /// gives 1.
        /// </summary>
        public override int? ScaminScale()
        {
            if (!(FRID.Geometry?.IsValid ?? false))
            {
                return null;
            }
            if (FRID.PRIM == PRIM.P && CONVIS == 1)
            {
                return 3;
            }
            return 1;
        }

        #region private/protected
        /// <summary>
        /// This list is static, so every instance shares it.
        /// </summary>
        static List<PRIM> pRIMs = new List<PRIM>() { PRIM.P, PRIM.L };
        #endregion
    }
}
