/*
 * Models a fog-signal point feature with signal timing, generation and range attributes, date and
 * period strings, and a required category. Its SCAMIN handling is fixed: the scale is always 3.
 * Whether SCAMIN may go unused is decided by the base helper for equipment rather than by a rule
 * in this class.
 */
namespace S57Lib.S57Objects
{
    using S57Lib.Object.Feature;
    using S57Lib.S57Attribute;
    using System.ComponentModel.DataAnnotations;
    public class FOGSIG : S57Object, IDate, IName, IPer, IInfo, IText, IScam
    {
        /// <summary>
        /// Point is the only listed primitive; the static list is shared by every instance.
        /// </summary>
        static List<PRIM> pRIMs = new() { PRIM.P };

        /// <summary>
        /// Required makes a null CATFOG fail DataAnnotations validation, even though the property
        /// type allows null.
        /// </summary>
        [Required]
        [CATFOGValidation]
        public int? CATFOG { get; set; }
        public string DATEND { get; set; }
        public string DATSTA { get; set; }
        public string NOBJNM { get; set; }
        public string OBJNAM { get; set; }
        public string PEREND { get; set; }
        public string PERSTA { get; set; }
        public int? SIGFRQ { get; set; }
        [SIGGENValidation]
        public int? SIGGEN { get; set; }
        public string SIGGRP { get; set; }
        public double? SIGPER { get; set; }
        public string SIGSEQ { get; set; }
        [STATUSValidation]
        public List<int> STATUS { get; set; }
        public double? VALMXR { get; set; }
        public string INFORM { get; set; }
        public string NINFOM { get; set; }
        public string NTXTDS { get; set; }
        public string TXTDSC { get; set; }
        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        protected override List<PRIM> ValidPRIMS => pRIMs;

        public override string Description => "Fog signal";

        /// <summary>
        /// Defers to the base helper ScaminMayNotUsedForEquipment instead of a class-specific rule.
        /// </summary>
        public override bool ScaminMayNotUsed()
            => ScaminMayNotUsedForEquipment();

        public override int? ScaminScale() => 3;
    }
}
