/*
 * Models an area-only object described as "Horizontal datum shift parameters" with two required
 * attributes, HORDAT and SHIPAM, plus text and scale-limit fields. It implements IScam, yet
 * ScaminNotPermitted returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class M_HOPA :
        S57Object,
        IInfo,
        IText,
        IScam
    {
        [Required]
        [HORDATValidation]
        public int? HORDAT { get; set; }

        /// <summary>
        /// By default, Required fails a null, empty or whitespace-only string, and checking the
        /// content of SHIPAM is left to the second attribute.
        /// </summary>
        [Required]
        [SHIPAMCheked]
        public string SHIPAM { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_HOPA.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Horizontal datum shift parameters";

        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
