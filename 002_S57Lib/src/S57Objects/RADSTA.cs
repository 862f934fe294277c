/*
 * Models a RADSTA feature, allowed only as PRIM.P, with a coded CATRAS, COMCHA, height, period and
 * date attributes and VALMXR. It overrides two scale-related methods. ScaminMayNotUsed hands the
 * decision to the inherited ScaminMayNotUsedForEquipment helper, and ScaminScale returns a fixed
 * 2.
 */
using S57Lib.Object.Feature;
using System.ComponentModel.DataAnnotations;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 object")]
    public class RADSTA : S57Object, IDate, IName, IPer, IInfo, IText, IScam
    {
        [CATRASValidation]
        public int? CATRAS { get; set; }
 
        public string COMCHA { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATEND { get; set; }
     
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Name of S57 attribute")]
        public string DATSTA { get; set; }
       
        public double? HEIGHT { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        public string PEREND { get; set; }

        public string PERSTA { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }
 
        public double? VERACC { get; set; }
      
        /// <summary>
        /// VALMXR is an unvalidated nullable double, and null means unset.
        /// </summary>
        public double? VALMXR { get; set; }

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
        public override string Description => "Radar station";
        /// <summary>
        /// Delegates instead of deciding here, so any change to ScaminMayNotUsedForEquipment in
        /// S57Object changes the answer for this class too.
        /// </summary>
        public override bool ScaminMayNotUsed()
        {
            return ScaminMayNotUsedForEquipment();
        }
        /// <summary>
        /// Fixed at 2 regardless of geometry or attributes, unlike the classes that read CONVIS and
        /// CONRAD.
        /// </summary>
        public override int? ScaminScale()
        {
            return 2;
        }
    }
}
