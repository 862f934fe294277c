/*
 * Models an area-only feature object described as "Lock basin", carrying date strings, four
 * nullable measurements, names, status codes and scale limits. ScaminScale returns the fixed value
 * 1.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    [S57CheckedAttribute.LOKBSN.LokbsnEqualsSeaareChecked]
    public class LOKBSN :
        S57Object,
        IDate,
        IBaseDate,
        IInfo,
        IName,
        IScam,
        IText
    {
        // IDate
        public string DATEND { get; set; }
        /// <summary>
        /// DATSTA and DATEND are plain strings, so this class does not check their format.
        /// </summary>
        public string DATSTA { get; set; }

        /// <summary>
        /// These four doubles are nullable and carry no validation attribute here, so this class
        /// accepts any value, negatives included.
        /// </summary>
        public double? HORACC { get; set; }
        public double? HORCLR { get; set; }
        public double? HORLEN { get; set; }
        public double? HORWID { get; set; }

        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }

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
        /// PRIM combinations that are valid for LOKBSN.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.A
        };

        /// <summary>
        /// PRIM.A is the only entry, so any primitive other than an area is outside this list.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Lock basin";

        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
