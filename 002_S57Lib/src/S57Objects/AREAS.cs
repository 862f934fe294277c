/*
 * Declares a feature object class with no logic of its own: the base class reads its primitive
 * list through ValidPRIMS, the scamin override always answers true, and the properties hold
 * attribute values that the validation attributes check.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Areas requiring special attention
    /// </summary>
    public class AREAS : S57Object, IInfo, IText, IPicrep, IScam
    {
        public override bool ScaminNotPermitted() => true;

        /// <summary>
        /// The list is static and left empty, so every AREAS instance gets this same empty list
        /// from ValidPRIMS.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>();

        protected override List<PRIM> ValidPRIMS => pRIMs;

        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        public double? ORIENT { get; set; }
        public string SCODE { get; set; }

        [TINTSValidation]
        public int? TINTS { get; set; }

        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public string PICREP { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }
    }
}
