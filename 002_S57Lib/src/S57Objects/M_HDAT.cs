/*
 * Models an object with an optional HORDAT code and info and text strings. ValidPRIMS returns an
 * empty list, and ScaminNotPermitted returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class M_HDAT :
        S57Object,
        IInfo,
        IText
    {
        /// <summary>
        /// HORDAT has a validation attribute but no Required, so it may stay null here, unlike in
        /// M_HOPA.
        /// </summary>
        [HORDATValidation]
        public int? HORDAT { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_HDAT.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
