/*
 * Models an area-only object described as "Navigational system of marks" with an optional MARSYS
 * code and an optional ORIENT value, under four class-level attributes. ScaminNotPermitted returns
 * true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.M_NSYS.MARSYSORIENTRequired]
    [S57CheckedAttribute.M_NSYS.MARSYSORIENTNull]
    [S57CheckedAttribute.M_NSYS.NSysMarsysOverlapChecked]
    [S57CheckedAttribute.M_NSYS.NSysOrientOverlapChecked]
    public class M_NSYS :
        S57Object,
        IInfo,
        IText,
        IScam
    {
        /// <summary>
        /// Neither MARSYS nor ORIENT is marked Required, so either may be null on its own.
        /// </summary>
        [MARSYSValidation]
        public int? MARSYS { get; set; }

        public double? ORIENT { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_NSYS.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Navigational system of marks";

        /// <summary>
        /// Returns true even though the class implements IScam and declares SCAMIN and SCAMAX.
        /// </summary>
        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
