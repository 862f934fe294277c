/*
 * Models a RAPIDS feature which, unlike every other class here, accepts PRIM.P, PRIM.L and PRIM.A.
 * It has name, vertical accuracy and length, information, text and scale properties. ScaminScale
 * always returns 1.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class RAPIDS : S57Object, IName, IInfo, IText, IScam
    {
        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }
      
        /// <summary>
        /// VERACC and VERLEN have no validators, and no STATUS or date properties are declared.
        /// </summary>
        public double? VERACC { get; set; }
 
        public double? VERLEN { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.L, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Rapids";
        /// <summary>
        /// Returns the same category for every primitive type.
        /// </summary>
        public override int? ScaminScale()
        {
            return 1;
        }
    }
}
