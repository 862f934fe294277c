/*
 * Models an area-only object described as "Compilation scale of data" whose only required value is
 * CSCALE, alongside info and text strings. ScaminNotPermitted returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.M_CSCL.CscaleEqualsCsclChecked]
    public class M_CSCL :
        S57Object,
        IInfo,
        IText
    {
        /// <summary>
        /// Required rejects only null, so a CSCALE of zero or below passes this check, since no
        /// range attribute is applied here.
        /// </summary>
        [Required]
        public int? CSCALE { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_CSCL.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Compilation scale of data";

        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
