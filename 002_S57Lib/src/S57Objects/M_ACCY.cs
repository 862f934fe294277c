/*
 * Models an area-only object described as "Accuracy of data" that holds four nullable doubles and
 * info and text strings. It does not implement IScam, and ScaminNotPermitted returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.M_ACCY.HoraccVeraccPosaccSouacc]
    public class M_ACCY :
        S57Object,
        IInfo,
        IText
    {
        /// <summary>
        /// None of the four doubles is marked Required, so any of them may be null in this class.
        /// </summary>
        public double? HORACC { get; set; }
        public double? POSACC { get; set; }
        public double? SOUACC { get; set; }
        public double? VERACC { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_ACCY.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Accuracy of data";

        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
