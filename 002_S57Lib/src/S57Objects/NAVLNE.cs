/*
 * Models a navigation-line feature restricted to line primitives, with a required category and
 * orientation, date and period ranges kept as strings, and display-scale bounds. Three class
 * attributes declare checks on the feature as a whole. Its SCAMIN scale is a fixed 3.
 */
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.NAVLNE;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// S57 navigation line
    /// </summary>
    [NavlneOrientCheked]
    [NavlneNotStraightChecked]
    [NavlneNotCoincidentRectrcChecked]
    public class NAVLNE : S57Object, IDate, IBaseDate, IPer, IInfo, IText, IScam
    {
        [Required, CATNAVValidation]
        public int? CATNAV
        {
            get;
            set;
        }

        public string DATEND
        {
            get;
            set;
        }

        public string DATSTA
        {
            get;
            set;
        }

        /// <summary>
        /// Only Required sits on the property itself: a null ORIENT fails, and no per-property
        /// range attribute is attached.
        /// </summary>
        [Required]
        public double? ORIENT
        {
            get;
            set;
        }

        public string PEREND
        {
            get;
            set;
        }

        public string PERSTA
        {
            get;
            set;
        }

        [STATUSValidation]
        public List<int> STATUS
        {
            get;
            set;
        }

        public string INFORM
        {
            get;
            set;
        }

        public string NINFOM
        {
            get;
            set;
        }

        public string NTXTDS
        {
            get;
            set;
        }

        public string TXTDSC
        {
            get;
            set;
        }

        /// <summary>
        /// SCAMAX and SCAMIN are unsigned and nullable, so a scale may be absent but never
        /// negative.
        /// </summary>
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.L };

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Navigation line";

        /// <summary>
        /// Always 3 for navigation lines, independent of attributes or geometry.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }

        public NAVLNE() { }
    }
}
