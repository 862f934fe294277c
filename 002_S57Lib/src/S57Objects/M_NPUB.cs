/*
 * Models an object described as "Nautical publication information" on point or area primitives,
 * holding PUBREF and info, text and picture strings. The class has no access modifier, so it is
 * internal to its assembly, and ScaminNotPermitted returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    class M_NPUB :
        S57Object,
        IInfo,
        IText,
        IPicrep
    {
        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        // IPicrep
        public string PICREP { get; set; }

        /// <summary>
        /// PUBREF has no validation attribute, so this class accepts any string for it, null
        /// included.
        /// </summary>
        public string PUBREF { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_NPUB.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Nautical publication information";


        public override bool ScaminNotPermitted()
        {
            return true;
        }
    }
}
