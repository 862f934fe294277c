using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.InvalidAttributeValue;
using S57Lib.S57CheckedAttribute.SWPARE;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Swept Area
    /// </summary>
    [SwpareDrval1NotEqMqualChecked]
    [InvalidAttributeValue5Checked]

    public class SWPARE : S57Object, IInfo, IText, IScam
    {

        /// <summary>
        /// Depth range value 1 (metres)  
        /// </summary>
        [Required]
        public double? DRVAL1 { get; set; }


        /// <summary>
        /// Quality of sounding measurement, coded
        /// </summary>
        [QUASOUValidation]
        public List<int> QUASOU { get; set; }


        /// <summary>
        /// Quality of horizontal measurement of sounding (metres)
        /// </summary>
        public double? SOUACC { get; set; }


        /// <summary>
        /// Technique of sounding measurement, coded
        /// </summary>
        [TECSOUValidation]
        public List<int> TECSOU { get; set; }


        /// <summary>
        /// Vertical datum, coded
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }


        /// <summary>
        /// Textual information
        /// </summary>
        public string INFORM { get; set; }

        /// <summary>
        /// Textual information, national language
        /// </summary>
        public string NINFOM { get; set; }


        /// <summary>
        /// Associated text file
        /// </summary>
        public string NTXTDS { get; set; }


        /// <summary>
        /// Text file, national language
        /// </summary>
        public string TXTDSC { get; set; }


        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }


        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Only the area primitive is listed. The static list is shared by every SWPARE instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.A
        };

        /// <summary>
        /// Returns the shared list itself, so modifying it changes the rule for all swept areas.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Swept Area";

        /// <summary>
        /// A constant category of 3. DRVAL1, QUASOU, SOUACC, TECSOU and VERDAT do not affect it,
        /// even though DRVAL1 is marked Required.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
