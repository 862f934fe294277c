/*
 * Models a feature object described as "Local magnetic anomaly" on point, line or area primitives,
 * with VALLMA as its only required attribute. ScaminScale returns the fixed value 3.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class LOCMAG :
        S57Object,
        IInfo,
        IName,
        IScam,
        IText
    {
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

        /// <summary>
        /// Required fails only while VALLMA is null; any double passes this check, including zero
        /// or a negative value.
        /// </summary>
        [Required]
        public double? VALLMA { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for LOCMAG.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.L,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Local magnetic anomaly";

        /// <summary>
        /// The result is constant: neither geometry validity nor any attribute is consulted, so
        /// this never returns null.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
