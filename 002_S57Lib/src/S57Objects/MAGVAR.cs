/*
 * Models a feature object described as "Magnetic variation" on point, line or area primitives,
 * with three required numeric values and optional date strings. ScaminScale returns 1.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class MAGVAR :
        S57Object,
        IDate,
        IBaseDate,
        IInfo,
        IMag,
        IScam
    {
        // IDate
        public string DATEND { get; set; }
        public string DATSTA { get; set; }

        /// <summary>
        /// RYRMGV, VALACM and VALMAG each fail Required only when null; this class sets no numeric
        /// range for them.
        /// </summary>
        [Required]
        public int? RYRMGV { get; set; }

        [Required]
        public double? VALACM { get; set; }

        [Required]
        public double? VALMAG { get; set; }

        // IInfo
        public string INFORM { get; set; }
        public string NINFOM { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }


        /// <summary>
        /// PRIM combinations that are valid for MAGVAR.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.L,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Magnetic variation";

        /// <summary>
        /// Returns 1 even when no geometry is attached, unlike the classes here that return null
        /// for a missing geometry.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
