using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace  S57Lib.S57Objects {
    /// <summary>
    /// [OBJECT] - Buoy, Isolated Danger
    /// </summary>
    public class BOYISD : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        #region "Attributes"
        /// <summary>
        /// [ATTRIBUTE] - Buoys are floating marine aids to navigation, each serving unique aids for safe navigation.
        /// </summary>
        [Required]
        [BOYSHPValidation]
        public Nullable<int> BOYSHP { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Colour refers to the original paint scheme identifying the purpose of markers and lights on the marine environment.
        /// </summary>
        [Required]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - The term colour pattern refers to the original paint scheme identifying the purpose of marine aids to navigation.
        /// </summary>
        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Condition identifies whether a marine aid to navigation is under construction or ruinous/abandoned.
        /// </summary>
        [CONRADValidation]
        public Nullable<int> CONRAD { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Date end identifies the date and year that a seasonal if part of the period attribute, or an exhibition condition ends.
        /// </summary>
        public string DATEND { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Date start identifies the date and year that a seasonal, if part of the period attribute, or an exhibition condition begins.
        /// </summary>
        public string DATSTA { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Marine system defines the region in which the aid to navigation is officially maintained, which often includes building colour and structure standards.
        /// </summary>
        [MARSYSValidation]
        public Nullable<int> MARSYS { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Nature of construction characterises the structure of an area, object, or cover.
        /// </summary>
        [NATCONValidation]
        public List<int> NATCON { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Name is used to indicate the name of an object in national language text. The content of this field may be machine readable text or human readable description.
        /// </summary>
        public string NOBJNM { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Object name is the name of an object, which is not a name designation, such as a local system built up from the concatenation of a number of label components.
        /// </summary>
        public string OBJNAM { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Periodic date end identifies the month (start month--end month) and day (start day--end day) that a seasonal is no longer in effect.
        /// </summary>
        public string PEREND { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Periodic date start identifies the month (start month--end month) and day (start day--end day) that a seasonal begins.
        /// </summary>
        public string PERSTA { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Status is used to indicate the restrictive conditions, availability, or impending availability of the object for general use.
        /// </summary>
        public List<int> STATUS { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Vertical accuracy specifies the accuracy (statistically, a 95% confidence level) of vertical distance measurements over the complete feature.
        /// </summary>
        public Nullable<double> VERACC { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Vertical length specifies the height of the buoy.
        /// </summary>
        public Nullable<double> VERLEN { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - This is general commentary, which may apply to any feature or object code, and is maintainable at any level.
        /// </summary>
        public string INFORM { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - National information identifies supplementary information pertaining to a feature, area, or object name considered being part of the national identifier for that object.
        /// </summary>
        public string NINFOM { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - National text identifies a text file contained on the national file which is to be displayed in full or in part on the electronic chart to aid navigation.
        /// </summary>
        public string NTXTDS { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Text describes the content of a text file to be used to describe some aspect of a feature or object or its associated area that cannot be conveniently encoded in a standard text string.
        /// </summary>
        public string TXTDSC { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Pictorial representation is used to indicate the file name associated with a picture file represented by two-dimensional bit-mapped data.
        /// </summary>
        public string PICREP { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Scale maximum defines the largest useful display scale for the depiction of a feature or object in hard copy.
        /// </summary>
        public uint? SCAMAX { get; set; }

        /// <summary>
        /// [ATTRIBUTE] - Scale minimum defines the smallest useful display scale for the depiction of a feature or object in hard copy.
        /// </summary>
        public uint? SCAMIN { get; set; }

        #endregion

        #region "Program Access"
        /// <summary>
        /// Valid Geometric Primitives for Features
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM> { PRIM.P };

        /// <summary>
        /// Valid Geometric Primitives for Features
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        /// <summary>
        /// Description of the Feature
        /// </summary>
        public override string Description
        {
            get
            {
                // The text is fixed and the same for every instance. It does not use OBJNAM,
                // NOBJNM or any other attribute, so named buoys still report this generic label.
                return "Buoy, isolated danger";
            }

        }

        /// <summary>
        /// Returns the S-57 Scale minimum which the feature may be used
        /// </summary>
        public override int? ScaminScale()
        {

            // Only the IsSlave() check picks the branch. BOYSHP, the SCAMIN and SCAMAX properties
            // and every other attribute play no part, so two buoys get different results here only
            // when that check differs. The constant is returned as written, with no scaling or
            // clamping.
            if (IsSlave())
            {
                // S-52 Appendix 1 Point 3.1, Table A -Scamin (10.3.1)  Note 1"
                // Presentation text is the exception."
                return 4;
            }
            // Null is returned for every feature that is not a slave. The SCAMIN property is never
            // read here, so setting it on the buoy does not change this result; callers must
            // handle the null case themselves.
            return null;
        }

        /// <summary>
        /// S-52 PL 3.0 states that SCAMIN was NOT to be used in the portrayal for the Equipment
        /// </summary>
        public override bool ScaminMayNotUsed()
        {
            // This delegates wholly to the shared helper, so the buoy keeps no rule of its own and
            // follows any change made to ScaminMayNotUsedForEquipment().
            return ScaminMayNotUsedForEquipment();
        }

        #endregion
    }
}
