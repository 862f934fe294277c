/*
 * Holds a seabed area's attribute values as nullable properties, with validation attributes on the
 * properties and a set of class-level check attributes on the type. It accepts point, line and
 * area primitives and reports a SCAMIN scale of 1 whatever its attribute values are.
 */
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.SBDARE;

namespace S57Lib.S57Objects
{
    [NATSURNATQUAValidation]
    [SbdareLineAreaChecked]
    [SbdareLndareChecked]
    [IntertidalSbdareWatlevChecked]
    [SbdareNatsurUnknown1Checked]
    [SbdareNatsurRockSurfaceChecked]
    [SbdareNatsurNatquaChecked]
    public class SBDARE : S57Object, IName, IInfo, IText, IScam, IWatlev
    {
        [COLOURValidation]
        public List<int>? COLOUR { get; set; }

        [NATQUAValidation]
        public List<int>? NATQUA { get; set; }

        [NATSURValidation]
        public List<int>? NATSUR { get; set; }

        public string? NOBJNM { get; set; }

        public string? OBJNAM { get; set; }

        /// <summary>
        /// WATLEV is the single value that the IWatlev interface exposes for this class; SLCONS
        /// carries the same attribute.
        /// </summary>
        [WATLEVValidation]
        public int? WATLEV { get; set; }
        public string? INFORM { get; set; }
        public string? NINFOM { get; set; }
        public string? NTXTDS { get; set; }
        public string? TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// Because the list is static, one list serves every SBDARE, and ValidPRIMS hands out that
        /// same instance each time it is read.
        /// </summary>
        private static List<PRIM> pRIMs = [PRIM.P, PRIM.L, PRIM.A];
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Seabed area";
        /// <summary>
        /// A constant, unlike SILTNK, whose scale can rise to 3 depending on its attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
