/*
 * Models a PYLONS feature for PRIM.P or PRIM.A geometry, with a mandatory CATPYL, colour and
 * pattern lists, WATLEV and vertical measures. Whether SCAMIN is allowed is derived from the scale
 * category: ScaminNotPermitted calls ScaminScale and treats a null result as not permitted.
 * ScaminScale returns null for invalid geometry or for geometry in or across the tree's water
 * geometry. Otherwise it picks 3 or 1 from CONVIS and CONRAD.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class PYLONS : S57Object, IDate, IName, IInfo, IText, IPicrep, IScam, IWatlev
    {
        /// <summary>
        /// Required makes a null CATPYL a validation failure.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        [CATPYLValidation]
        [Required]
        public int? CATPYL { get; set; }

        [COLOURValidation]
        public List<int> COLOUR { get; set; }

        [COLPATValidation]
        public List<int> COLPAT { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [CONRADValidation]
        public int? CONRAD { get; set; }

        [CONVISValidation]
        public int? CONVIS { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }
       
        public double? HEIGHT { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public double? VERLEN { get; set; }

        [WATLEVValidation]
        public int? WATLEV { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }
      
        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Pylon/bridge support";
        public override bool ScaminNotPermitted()
        {
            // Each call recomputes ScaminScale, geometry tests included, so the two methods always
            // agree for the same object state.
            return !ScaminScale().HasValue;
        }
        public override int? ScaminScale()
        {
            if (FRID.Geometry?.IsValid != true)
                return null;
            // Unlike in the pipeline classes, a feature in or across water returns null here,
            // which in turn makes ScaminNotPermitted true.
            if (FRID.S57Tree.WaterGeometry?.IsValid == true && (FRID.Geometry.CoveredBy(FRID.S57Tree.WaterGeometry) || FRID.Geometry.Crosses(FRID.S57Tree.WaterGeometry)))
                return null;
            // Example: a pylon away from water with CONRAD 1 returns 3; with both flags null or
            // not equal to 1 it returns 1.
            if (CONVIS == 1 || CONRAD == 1)
                return 3;
            return 1;
        }
    }
}
