/*
 * Declares the S-57 feature class for an unsurveyed area. It holds only text and scale attributes,
 * accepts only PRIM.A, and adds a class-level check. ScaminNotPermitted returns true
 * unconditionally.
 */
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute.UNSARE;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// This check is attached to the whole class, since the object has no coded property of its own
    /// for it to check.
    /// </summary>
    [UnsareQualityOfBathyDataChecked]
    public class UNSARE : S57Object, IInfo, IText, IScam
    {
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        private static List<PRIM> pRIMs = new() { PRIM.A };
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description { get => "Unsurveyed area"; }

        public override bool ScaminNotPermitted() => true;
    }
}
