/*
 * Models an object with AGENCY and NATION strings that carry validation attributes, CPDATE and
 * PRCTRY strings, an NMDATE timestamp, and info and text fields. ValidPRIMS returns an empty list,
 * and ScaminNotPermitted returns true.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class M_PROD :
        S57Object,
        IInfo,
        IText
    {

        [AGENCYValidation]
        public string AGENCY { get; set; }

        public string CPDATE { get; set; }

        [NATIONValidation]
        public string NATION { get; set; }

        /// <summary>
        /// NMDATE is the only date typed as DateTime?, while CPDATE stays a string that this class
        /// does not check for format.
        /// </summary>
        public DateTime? NMDATE { get; set; }

        public string PRCTRY { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for M_PROD.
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
