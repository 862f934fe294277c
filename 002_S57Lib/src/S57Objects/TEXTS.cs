using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Text Only feature object
    /// </summary>
    public class TEXTS : S57Object, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// Actual text characters
        /// </summary>
        [CHARSValidation]
        public string CHARS { get; set; }


        /// <summary>
        /// Colour, coded
        /// </summary>
        [COLOURValidation]
        public List<int> COLOUR { get; set; }


        /// <summary>
        /// Horizontal justification, coded
        /// </summary>
        [JUSTHValidation]
        public int? JUSTH { get; set; }


        /// <summary>
        /// Vertical justification, coded
        /// </summary>
        [JUSTVValidation]
        public int? JUSTV { get; set; }


        /// <summary>
        /// National text
        /// </summary>
        public string NTXST { get; set; }


        /// <summary>
        /// Spacing, coded
        /// </summary>
        [SPACEValidation]
        public int? SPACE { get; set; }


        /// <summary>
        /// Text string
        /// </summary>
        public string TXSTR { get; set; }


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
        /// The list starts empty, so no primitive type is listed for text features. It is static
        /// and shared by every TEXTS instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>();

        /// <summary>
        /// Returns the empty shared list. Anything that adds to it would change the rule for all
        /// text features.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;
        /// <summary>
        /// Always reports SCAMIN as not permitted, whatever the attribute values. This holds even
        /// though the class still carries SCAMIN and SCAMAX through IScam.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
