/*
 * Models an area-only object described as "Coverage" with one required coded attribute, CATCOV,
 * and IInfo text. ScaminNotPermitted returns true for it.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.M_COVR.DatasetCrosses180Checked]
    public class M_COVR :
        S57Object,
        IInfo
    {
        /// <summary>
        /// Required fails only while CATCOV is null; the set of accepted codes is checked by
        /// CATCOVValidation.
        /// </summary>
        [Required]
        [CATCOVValidation]
        public int? CATCOV { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_COVR.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Coverage";

        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
