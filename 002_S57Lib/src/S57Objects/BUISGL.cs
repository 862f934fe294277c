/*
 * Models a single building, as a point or an area, with attributes for shape, colour, function,
 * height and elevation. Two class-level marker attributes attach checks about cranes and landmark
 * lights, and the code that reads these attributes carries them out. The class has no ScaminScale
 * override, so the base class behaviour applies.
 */
using NetTopologySuite.IO;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.S57CheckedAttribute;
using S57Lib.S57Attribute;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// These attributes carry no logic here; they only mark the type for the code that evaluates
    /// them.
    /// </summary>
    [BuisglCranesNoSupportChecked]
    [BuisglLndmrkLightsChecked]
    public class BUISGL : S57Object, IName, IInfo, IText, IPicrep, IScam
    {
        [BUISHPValidation]
        public int? BUISHP { get; set; }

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

        public double? ELEVAT { get; set; }

        /// <summary>
        /// FUNCTN, NATCON and STATUS are lists and can hold several codes each, while BUISHP holds
        /// one value.
        /// </summary>
        [FUNCTNValidation]
        public List<int> FUNCTN { get; set; }

        public double? HEIGHT { get; set; }

        [NATCONValidation]
        public List<int> NATCON { get; set; }

        public string NOBJNM { get; set; }

        public string OBJNAM { get; set; }

        [STATUSValidation]
        public List<int> STATUS { get; set; }

        public double? VERACC { get; set; }

        [VERDATValidation]
        public int? VERDAT { get; set; }

        public double? VERLEN { get; set; }

        public string INFORM { get; set; }

        public string NINFOM { get; set; }

        public string NTXTDS { get; set; }

        public string TXTDSC { get; set; }

        public string PICREP { get; set; }

        public uint? SCAMAX { get; set; }
        public uint? SCAMIN { get; set; }

        /// <summary>
        /// The static list allowing points and areas is shared by all instances.
        /// </summary>
        protected override List<PRIM> ValidPRIMS { get => pRIMs; }
        public override string Description => "Building, single";
        static List<PRIM> pRIMs = new List<PRIM> { PRIM.P, PRIM.A };
    }
}
