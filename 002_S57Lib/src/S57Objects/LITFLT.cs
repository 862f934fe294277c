using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Light float
    /// </summary>
    public class LITFLT : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        // LITFLT atributes

        /// <summary>
        /// Colour
        /// </summary>
        [Required]
        [COLOURValidation]
        public List<int> COLOUR { get; set; }
        /// <summary>
        /// Colour pattern
        /// </summary>
        [COLPATValidation]
        public List<int> COLPAT { get; set; }
        /// <summary>
        /// Conspicuous, radar
        /// </summary>
        [CONRADValidation]
        public int? CONRAD { get; set; }
        /// <summary>
        /// Conspicuous, visual
        /// </summary>
        [CONVISValidation]
        public int? CONVIS { get; set; }
        /// <summary>
        /// Date/time or period of ceasing
        /// </summary>
        public string DATEND { get; set; }
        /// <summary>
        /// Date/time or period of commencement
        /// </summary>
        public string DATSTA { get; set; }
        /// <summary>
        /// Horizontal accuracy
        /// </summary>
        public double? HORACC { get; set; }
        /// <summary>
        /// Horizontal length
        /// </summary>
        public double? HORLEN { get; set; }
        /// <summary>
        /// Horizontal width
        /// </summary>
        public double? HORWID { get; set; }
        /// <summary>
        /// Nature of construction
        /// </summary>
        [NATCONValidation]
        public List<int> NATCON { get; set; }
        /// <summary>
        /// National or regional meaningful object name
        /// </summary>
        public string NOBJNM { get; set; }
        /// <summary>
        /// Object name
        /// </summary>
        public string OBJNAM { get; set; }

        /// <summary>
        /// End of locally approved period
        /// </summary>
        public string PEREND { get; set; }
        /// <summary>
        /// Start of locally approved period
        /// </summary>
        public string PERSTA { get; set; }

        /// <summary>
        /// Status
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        /// <summary>
        /// Vertical accuracy
        /// </summary>
        public double? VERACC { get; set; }
        /// <summary>
        /// Vertical length
        /// </summary>
        public double? VERLEN { get; set; }

        // Information

        /// <summary>
        /// Information
        /// </summary>
        public string INFORM { get; set; }
        /// <summary>
        /// Information in national language
        /// </summary>
        public string NINFOM { get; set; }
        /// <summary>
        /// Textual description
        /// </summary>
        public string NTXTDS { get; set; }
        /// <summary>
        /// Textual description file
        /// </summary>
        public string TXTDSC { get; set; }

        /// <summary>
        /// Pictorial representation (filename)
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
        /// A light float may only be a point.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Light float";
        /// <summary>
        /// Uses the equipment rule shared with LIGHTS and LITVES.
        /// </summary>
        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();
        /// <summary>
        /// Light floats always fall in scale class 4, unlike lights, which get it only when they
        /// are slaves.
        /// </summary>
        public override int? ScaminScale() => 4;
        /// <summary>
        /// Shared static list that must not be modified.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.P };
    }

}
