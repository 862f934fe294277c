using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Sea-plane landing area
    /// </summary>
    public class SPLARE : S57Object, IName, IPer, IInfo, IText, IScam
    {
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
        /// Restriction, coded
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }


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
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }


        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Point and area primitives only. The static list is shared by every SPLARE instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.P,
            Feature.PRIM.A
        };

        /// <summary>
        /// Returns the shared list itself, so modifying it changes the rule for all sea-plane
        /// landing areas.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Sea-plane landing area";


        /// <summary>
        /// The category depends only on whether RESTRN is present: 3 when it is, 1 when it is not.
        /// </summary>
        public override int? ScaminScale()
        {
            // The test is for null, not for content, so an empty RESTRN list still gives 3. For
            // example, a RESTRN of [] gives 3, and a null RESTRN gives 1.
            if (RESTRN != null)
                return 3;
            else
                return 1;
        }
    }
}
