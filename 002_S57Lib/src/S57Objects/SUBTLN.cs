using S57Lib.Object;
using S57Lib.Object.Spatial;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;
using Feature = S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Submarine transit lane
    /// </summary>
    public class SUBTLN : S57Object, IName, IInfo, IText, IScam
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
        /// Restriction, coded
        /// </summary>
        [RESTRNValidation]
        public List<int> RESTRN { get; set; }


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
        /// Only the area primitive is listed. The static list is shared by every SUBTLN instance.
        /// </summary>
        private static List<Feature.PRIM> pRIMs = new List<Feature.PRIM>
        {
            Feature.PRIM.A
        };

        /// <summary>
        /// Exposes the shared list without copying it.
        /// </summary>
        protected override List<Feature.PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Submarine transit lane";

        /// <summary>
        /// Fixed at 3. RESTRN is not consulted here, unlike SPLARE, where a non-null RESTRN alone
        /// raises the category.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
