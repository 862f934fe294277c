/*
 * Models a RADRFL feature, allowed only as PRIM.P. It has height, vertical accuracy and datum,
 * status, information, text and scale properties, but no name or date properties. Two class-level
 * checks are attached to the type, and ScaminScale always returns 3.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    [S57CheckedAttribute.RADRFL.RadrflAtonChecked]
    [S57CheckedAttribute.RADRFL.RadrflConradChecked]
    public class RADRFL : S57Object, IInfo, IText, IScam
    {
        /// <summary>
        /// HEIGHT and VERACC carry no validator at this level, so any double is accepted.
        /// </summary>
        public double? HEIGHT { get; set; }
 
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.P };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Radar reflector";
        /// <summary>
        /// Fixed category, read from no attribute or geometry.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
