using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Top mark
    /// </summary>
    public class TOPMAR : S57Object, IDate, IBaseDate, IPer, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// Colour, coded
        /// </summary>
        [COLOURValidation]
        public List<int> COLOUR { get; set; }


        /// <summary>
        /// Colour pattern, coded
        /// </summary>
        [COLPATValidation]
        public List<int> COLPAT { get; set; }


        /// <summary>
        /// Date of end of validity of object (YYYYMMDD)
        /// </summary>
        public string DATEND { get; set; }


        /// <summary>
        /// Date of start of validity of object (YYYYMMDD)
        /// </summary>
        public string DATSTA { get; set; }
        /// <summary>
        /// Period terminating, text
        /// </summary>
        public string PEREND { get; set; }

        /// <summary>
        /// Period starting, text
        /// </summary>
        public string PERSTA { get; set; }

        /// <summary>
        /// Height, height change or predicted height change magnitude , (metres)
        /// </summary>
        public double? HEIGHT { get; set; }


        /// <summary>
        /// Marking system, coded  
        /// </summary>
        [MARSYSValidation]
        public int? MARSYS { get; set; }


        /// <summary>
        /// Status, coded
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }


        /// <summary>
        /// Shape, coded
        /// </summary>
        [Required]
        [TOPSHPValidation]
        public int? TOPSHP { get; set; }


        /// <summary>
        /// Vertical accuracy (metres)
        /// </summary>
        public double? VERACC { get; set; }


        /// <summary>
        /// Vertical datum, coded
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }

        /// <summary>
        /// Height (metres)
        /// </summary>
        public double? VERLEN { get; set; }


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
        /// Picture or sketch filename
        /// </summary>
        public string PICREP { get; set; }


        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }


        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Only the point primitive is listed. The static list is shared by every TOPMAR instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.P
        };

        /// <summary>
        /// Returns the shared list itself, so modifying it changes the rule for all top marks.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Top mark";

        /// <summary>
        /// Top marks take their answer from ScaminMayNotUsedForEquipment instead of a rule of their
        /// own. To change the behaviour, edit that helper or replace this call.
        /// </summary>
        public override bool ScaminMayNotUsed()
        {
            // The helper's result is returned unchanged. Nothing here checks TOPSHP, COLOUR or the
            // other top mark attributes.
            return ScaminMayNotUsedForEquipment();
        }
        /// <summary>
        /// A constant category of 3. It does not depend on TOPSHP, MARSYS or any other attribute.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
