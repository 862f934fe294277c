using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57CheckedAttribute.LIGHTS;
using S57Lib.S57CheckedAttribute.SECTR;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Light
    /// </summary>
    [COLOURRequired]
    [LITCHRRequired]
    [ORIENTRequired]
    [SIGPERRequired]
    [SIGGRPRequired]
    [SECTRRequired]
    [SECTR1SECTR2Validation]
    [LightSectorsOverlapChecked]
    [SiggrpFormatChecked]
    [LightsOrientCatlit1Checked]
    [LightsCatlitMltyltChecked]
    [LightsEmergencyChecked]
    [LightsLitchrFixedChecked]
    [LightsOrientSectorChecked]
    [LightsCatlitSectorChecked]
    [LightsLitchrSiggrpChecked]
    [LightsSlaveHeightChecked]
    [DirectionalLightSlaveChecked]
    public class LIGHTS : S57Object, IDate, IBaseDate, IName, IPer, IInfo, IText, IScam, ISectr
    {
        // LIGHTS atributes

        /// <summary>
        /// Category of light
        /// </summary>
        [CATLITValidation]
        public List<int> CATLIT { get; set; }
        /// <summary>
        /// Colour
        /// </summary>
        [COLOURValidation]
        public List<int> COLOUR { get; set; }
        /// <summary>
        /// Date/time or period of ceasing
        /// </summary>
        public string DATEND { get; set; }
        /// <summary>
        /// Date/time or period of commencement
        /// </summary>
        public string DATSTA { get; set; }
        /// <summary>
        /// Exhibition condition of light
        /// </summary>
        [EXCLITValidation]
        public int? EXCLIT { get; set; }
        /// <summary>
        /// Height/length above surface
        /// </summary>
        public double? HEIGHT { set; get; }

        /// <summary>
        /// Light characteristic 
        /// </summary>
        [LITCHRValidation]
        public int? LITCHR { get; set; }
        /// <summary>
        /// Light visibility
        /// </summary>
        [LITVISValidation]
        public List<int> LITVIS { get; set; }

        /// <summary>
        /// Marks/signals associated with system
        /// </summary>
        [MARSYSValidation]
        public int? MARSYS { get; set; }

        /// <summary>
        /// Multi-light type
        /// </summary>
        public int? MLTYLT { get; set; }

        /// <summary>
        /// National or regional meaningful object name
        /// </summary>
        public string NOBJNM { get; set; }
        /// <summary>
        /// Object name
        /// </summary>
        public string OBJNAM { get; set; }

        /// <summary>
        /// Orientation
        /// </summary>
        public double? ORIENT { get; set; }

        /// <summary>
        /// End of locally approved period
        /// </summary>
        public string PEREND { get; set; }
        /// <summary>
        /// Start of locally approved period
        /// </summary>
        public string PERSTA { get; set; }

        /// <summary>
        /// Sector limit one
        /// </summary>
        public double? SECTR1 { set; get; }
        /// <summary>
        /// Sector limit two
        /// </summary>
        public double? SECTR2 { set; get; }

        /// <summary>
        /// Signal group
        /// </summary>
        public string SIGGRP { get; set; }
        /// <summary>
        /// Signal period
        /// </summary>
        public double? SIGPER { set; get; }
        /// <summary>
        /// Signal sequence
        /// </summary>
        public string SIGSEQ { get; set; }
        /// <summary>
        /// Status
        /// </summary>
        [STATUSValidation]
        public List<int> STATUS { get; set; }

        /// <summary>
        /// Vertical accuracy
        /// </summary>
        public double? VERACC { get; set; }

        /// <summary>
        /// Nominal range of light visibility
        /// </summary>
        public double? VALNMR { get; set; } 

        /// <summary>
        /// Vertical datum
        /// </summary>
        [VERDATValidation]
        public int? VERDAT { get; set; }

        // Information

        /// <summary>
        /// Information
        /// </summary>
        public string INFORM { get; set; }
        /// <summary>
        /// Information in national language
        /// </summary>
        public string NINFOM { get; set; }
        /// <summary>
        /// Textual description
        /// </summary>
        public string NTXTDS { get; set; }
        /// <summary>
        /// Textual description file
        /// </summary>
        public string TXTDSC { get; set; }

        /// <summary>
        /// Scale maximum
        /// </summary>
        public uint? SCAMAX { get; set; }

        /// <summary>
        /// Scale minimum
        /// </summary>
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// A light may only be a point.
        /// </summary>
        protected override List<PRIM> ValidPRIMS => pRIMs;
        public override string Description => "Light";
        /// <summary>
        /// Whether SCAMIN may be used follows the shared equipment rule, the same one used for
        /// light floats and light vessels.
        /// </summary>
        public override bool ScaminMayNotUsed() => ScaminMayNotUsedForEquipment();
        /// <summary>
        /// Only a slave light gets scale class 4. Other lights get null, meaning no class is
        /// assigned.
        /// </summary>
        public override int? ScaminScale() => IsSlave() ? 4 : null;
        /// <summary>
        /// Shared static list that must not be modified.
        /// </summary>
        private static List<PRIM> pRIMs = new() { PRIM.P };
    }
}
