/*
 * Models a RADRNG feature, allowed only as PRIM.A. It has a COMCHA string plus date, name, status,
 * information, text and scale properties. No class-level checks are attached, and ScaminScale
 * always returns 3.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class RADRNG : S57Object, IDate, IName, IInfo, IText, IScam
    {
        /// <summary>
        /// COMCHA is a plain string with no validator here, so any format passes at this level.
        /// </summary>
        public string COMCHA { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }
       
        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        static readonly List<PRIM> pRIMs = new() { PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Radar range";
        /// <summary>
        /// Returns the same category for every feature, whatever its attributes.
        /// </summary>
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
