/*
 * Models a PIPARE feature on top of S57Object as a set of nullable S-57 attribute properties, with
 * each coded attribute tagged with its own validation attribute. Beyond storage, its behaviour is
 * fixed. ValidPRIMS allows PRIM.P and PRIM.A, Description returns a constant label, and
 * ScaminScale always answers 3 without looking at attributes or geometry.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class PIPARE : S57Object, IDate, IName, IInfo, IText, IScam
    {
        [CATPIPValidation]
        public int? CATPIP { get; set; }

        [CONDTNValidation]
        public int? CONDTN { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [PRODCTValidation]
        public List<int> PRODCT { get; set; }

        [RESTRNValidation]
        public List<int> RESTRN { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public uint? SCAMAX { get; set; }

        public uint? SCAMIN { get; set; }

        /// <summary>
        /// One static list serves every instance. Readonly stops reassignment but not Add or
        /// Remove, so changing its contents would change the allowed PRIM values for every PIPARE
        /// at once.
        /// </summary>
        static readonly List<PRIM> pRIMs = new() { PRIM.P, PRIM.A };
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Pipeline area";
        public override int? ScaminScale()
        {
            return 3;
        }
    }
}
