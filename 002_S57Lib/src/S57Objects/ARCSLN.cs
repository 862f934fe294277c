/*
 * Declares the attributes of an archipelagic sea lane area, where NATION is required. It accepts
 * only PRIM.A and always reports a ScaminScale of 4.
 */
using S57Lib.S57Attribute;
using S57Lib.Object.Feature;

namespace S57Lib.S57Objects
{
    /// <summary>
    /// Archipelagic Sea Lane
    /// </summary>
    public class ARCSLN : S57Object, IDate, IBaseDate, IName, IInfo, IText, IPicrep, IScam
    {
            public string? DATEND { get; set; }
            public string? DATSTA { get; set; }
            /// <summary>
            /// NATION is the only required attribute of this class. A null value fails
            /// DataAnnotations validation, and the NATION validation attribute is attached as well.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Required] [NATIONValidation] public string? NATION { get; set; }
            public string? NOBJNM { get; set; }
            public string? OBJNAM { get; set; }
            public string? INFORM { get; set; }
            public string? NINFOM { get; set; }
            public string? NTXTDS { get; set; }
            public string? TXTDSC { get; set; }
            public string? PICREP { get; set; }
            public uint? SCAMAX { get; set; }
            public uint? SCAMIN { get; set; }

            /// <summary>
            /// Only PRIM.A is listed, so ValidPRIMS excludes every other primitive for this
            /// feature.
            /// </summary>
            readonly static List<PRIM> pRIMs = new List<PRIM> { PRIM.A };
            protected override List<PRIM> ValidPRIMS => pRIMs;
            public override string Description => "Archipelagic Sea Lane";
            /// <summary>
            /// A constant 4, the highest value among the feature classes declared alongside it.
            /// </summary>
            public override int? ScaminScale() => 4;

    }
}
