/*
 * Holds a sea area's category, names, information texts and scale limits, with one class-level
 * validation attribute. It is valid only as a point or an area, and ScaminScale always returns 1.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SEAARE;

namespace S57Lib.S57Objects
{
    [CATSEAOBJNAMValidation]
    public class SEAARE : S57Object, IName, IInfo, IText, IScam
    {
        [CATSEAValidation]
        public int? CATSEA { get; set; }
        public string? NOBJNM { get; set; }
        public string? OBJNAM { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// This list has no line primitive, unlike SBDARE's, which allows point, line and area.
        /// </summary>
        private static List<PRIM> pRIMs = [PRIM.P, PRIM.A];
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Sea area / named water area";
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
