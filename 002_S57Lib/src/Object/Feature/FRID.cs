using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.Object.Feature
{
    /// <summary>
    /// Feature record identifier field (S-57 Ed 3.1, Part 3, 7.6.1) and the fields that follow it in
    /// the record. The lists of FOID/ATTF/NATF/FFPT/FSPT stay null until the first field of that
    /// kind; the update control lists and ATTLS exist from the start.
    /// </summary>
    public class FRID
    {
        public FRID(IEnumerator i)
        {
            NAME = new NAME(i);
            PRIM = (PRIM)ArrayReader.ReadByte(i);
            GRUP = ArrayReader.ReadByte(i);
            OBJL = ArrayReader.ReadUShort(i);
            RVER = ArrayReader.ReadUShort(i);
            RUIN = (RUIN)ArrayReader.ReadByte(i);
            // Modify and delete records only act on records already in the cell.
            IsUpdating = RUIN != RUIN.I;
        }

        public NAME NAME { get; }
        public RCNM RCNM => NAME.RCNM;
        public uint RCID => NAME.RCID;
        public PRIM PRIM { get; set; }
        /// <summary>Group: 1 skin of the earth, 2 the others, 255 none</summary>
        public byte GRUP { get; set; }
        /// <summary>Object label (object class code)</summary>
        public ushort OBJL { get; set; }
        public ushort RVER { get; set; }
        public RUIN RUIN { get; set; }

        public LNAM FOID { get; set; }
        public List<ATTF> ATTFS { get; set; }
        public List<NATF> NATFS { get; set; }
        public List<NATFL2> NATFL2S { get; set; }
        public List<FFPT> FFPTS { get; set; }
        public List<FSPT> FSPTS { get; set; }
        public List<FFPC> FFPCS { get; set; } = new List<FFPC>();
        public List<FSPC> FSPCS { get; set; } = new List<FSPC>();
        /// <summary>Attribute codes of ATTF and NATF read so far, in order</summary>
        public List<ushort> ATTLS { get; set; } = new List<ushort>();

        public FFPC FFPC => FFPCS.FirstOrDefault();
        public FSPC FSPC => FSPCS.FirstOrDefault();

        public List<Error> Errors { get; } = new List<Error>();
        public S57Tree S57Tree { get; set; }
        public Geometry Geometry { get; set; }
        /// <summary>Position printed with the record in a report; set on copies by CloneForXml</summary>
        public Coordinate Coordinate { get; set; }
        public string DescriptionForXml { get; set; }
        /// <summary>True for a record that came through an update file</summary>
        public bool IsUpdating { get; set; }

        private S57ObjectType Type => (S57ObjectType)OBJL;

        public bool IsMeta => Type.ToString().StartsWith("M_");
        public bool IsCollection => Type == S57ObjectType.C_AGGR || Type == S57ObjectType.C_ASSO || Type == S57ObjectType.C_STAC;
        public bool IsCartographic => Type == S57ObjectType.AREAS || Type == S57ObjectType.LINES || Type == S57ObjectType.CSYMB
            || Type == S57ObjectType.COMPS || Type == S57ObjectType.TEXTS;
        public bool IsGeo => !IsMeta && !IsCollection && !IsCartographic;
        /// <summary>Classes prohibited in an ENC (the same list as S57Object.IsProhibited)</summary>
        public bool IsProhibited => IsCartographic || Type == S57ObjectType.CANBNK || Type == S57ObjectType.LAKSHR
            || Type == S57ObjectType.RIVBNK || Type == S57ObjectType.SQUARE || Type == S57ObjectType.M_HDAT
            || Type == S57ObjectType.M_PROD || Type == S57ObjectType.M_UNIT || Type == S57ObjectType.C_STAC;

        public string ClassName() => S57ObjectTypeVldName.ToString(Type);

        public string getPrimString() => PRIM switch
        {
            PRIM.P => "Point",
            PRIM.L => "Line",
            PRIM.A => "Area",
            _ => "None"
        };

        /// <summary>
        /// A shallow copy that carries the given position into the report.
        /// </summary>
        public FRID CloneForXml(Coordinate coordinate)
        {
            FRID clone = (FRID)MemberwiseClone();
            clone.Coordinate = coordinate;
            return clone;
        }

        /// <summary>
        /// True when all edges of this feature carry the same vector attributes (ATTV).
        /// </summary>
        public bool EqualATTVS()
        {
            var edges = FSPTS?.Where(f => S57Tree.VRIDS.ContainsKey(f.NAME)).Select(f => S57Tree.VRIDS[f.NAME]).ToList();
            return edges == null || edges.All(e => e.EqualATTVS(edges[0]));
        }

        public override string ToString() => $"FRID {NAME} PRIM {PRIM} OBJL {OBJL} RVER {RVER} RUIN {RUIN}";
    }
}
