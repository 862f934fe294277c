/*
 * Models a feature object described as "Log pond" on point or area primitives. ScaminScale
 * compares the feature's geometry with the water geometry held by FRID.S57Tree and picks one of
 * two scale classes.
 */
using NetTopologySuite.Geometries;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using System.ComponentModel.DataAnnotations;

namespace S57Lib.S57Objects
{
    public class LOGPON :
        S57Object,
        IInfo,
        IName,
        IScam,
        IText
    {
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
        /// PRIM combinations that are valid for LOGPON.
        /// </summary>
        private static List<PRIM> pRIMs = new List<PRIM>
        {
            PRIM.P,
            PRIM.A
        };

        protected override List<PRIM> ValidPRIMS { get { return pRIMs; } }

        public override string Description => "Log pond";

        public override int? ScaminScale()
        {
            // Returns null when FRID.Geometry is missing or invalid, before any spatial predicate
            // runs on it.
            if (!(FRID.Geometry?.IsValid ?? false))
                return null;

            // Getting 4 needs a valid water geometry plus either full coverage or a partial
            // overlap. Example: a point inside a water polygon is covered and gives 4, while a
            // pond polygon that only touches water along its edge is neither covered nor
            // overlapping and gives 1.
            if ((FRID.S57Tree.WaterGeometry?.IsValid ?? false) &&
                (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) ||
                FRID.Geometry.Overlaps(FRID.S57Tree.WaterGeometry)))
            {
                return 4;
            }
            return 1;
        }
    }
}
