/*
 * Models a feature object described as "Military practice area" on point or area primitives, with
 * category, restriction and status code lists plus date and period strings. ScaminScale returns 3
 * for every instance.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class MIPARE :
        S57Object,
        IDate,
        IBaseDate,
        IName,
        IPer,
        IInfo,
        IText,
        IScam
    {
        /// <summary>
        /// Each code list has its own validation attribute, but none of CATMPA, RESTRN or STATUS is
        /// marked Required.
        /// </summary>
        [CATMPAValidation]
        public List<int> CATMPA { get; set; }

        // IDate
        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

        // IPer
        public string PEREND { get; set; }
        public string PERSTA { get; set; }

        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        // IText
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for MIPARE.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Military practice area";

        /// <summary>
        /// The constant 3 is returned without checking FRID.Geometry, so this never returns null.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
