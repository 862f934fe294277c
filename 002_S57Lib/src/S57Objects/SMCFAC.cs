using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SMCFAC;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Small craft facility
    /// </summary>
    [SmcfacBathyChecked]
    public class SMCFAC : S57Object, IName, IPer, IInfo, IText, IPicrep, IScam
    {
        /// <summary>
        /// Category of small craft facility, coded
        /// </summary>
        [Required]
        [CATSCFValidation]
        public List<int> CATSCF { get; set; }


        /// <summary>
        /// Name in national language, only to be used where the alphabet of that language contains accents or mutated vowels, or is not 
        /// </summary>
        public string NOBJNM { get; set; }


        /// <summary>
        /// Name
        /// </summary>
        public string OBJNAM { get; set; }


        /// <summary>
        /// Period terminating, text   
        /// </summary>
        public string PEREND { get; set; }


        /// <summary>
        /// Period starting, text
        /// </summary>
        public string PERSTA { get; set; }


        /// <summary>
        /// Status, coded
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }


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
        /// Point and area primitives only. The static list is shared by every SMCFAC instance, so
        /// it must not be changed per object.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.P,
            Feature.PRIM.A
        };

        /// <summary>
        /// Returns the shared list directly, so a caller that modifies it alters the rule for all
        /// small craft facilities.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Small craft facility";


        /// <summary>
        /// The category is fixed at 1. CATSCF, STATUS and the other attributes do not affect it.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
