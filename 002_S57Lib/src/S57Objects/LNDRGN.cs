/*
 * Models a feature object described as "Land region", limited to point or area primitives, whose
 * list and code attributes each carry a validation attribute. ScaminScale returns 1 without
 * looking at the geometry or any attribute.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.LNDRGN.CATLNDOBJNAMValidation]
    [S57CheckedAttribute.LNDRGN.LndrgnNoLndareChecked]
    public class LNDRGN :
        S57Object,
        IInfo,
        IName,
        IScam,
        IText,
        IWatlev
    {
        [CATLNDValidation]
        public List<int> CATLND { get; set; }

        [NATQUAValidation]
        public List<int> NATQUA { get; set; }

        [NATSURValidation]
        public List<int> NATSUR { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

        [WATLEVValidation]
        public int? WATLEV { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for LNDRGN.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.A
        };

        /// <summary>
        /// Hands back the shared static list, so a change to it would affect every LNDRGN.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Land region";

        /// <summary>
        /// Unlike the classes here that test FRID.Geometry first, this never returns null, even
        /// when no geometry is attached.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
