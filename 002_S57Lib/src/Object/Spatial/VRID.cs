using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using S57Lib.Errors;

namespace S57Lib.Object.Spatial
{
    /// <summary>
    /// Vector record identifier field (S-57 Ed 3.1, Part 3, 7.7.1) and the fields that follow it in
    /// the record. ATTV/VRPT/SG2D/SG3D/ARCC lists stay null until the first field of that kind; the
    /// update control lists exist from the start.
    /// </summary>
    public class VRID
    {
        public VRID(IEnumerator i)
        {
            NAME = new NAME(i);
            RVER = ArrayReader.ReadUShort(i);
            RUIN = (RUIN)ArrayReader.ReadByte(i);
        }

        /// <summary>
        /// A copy sharing the fields and lists of vRID.
        /// </summary>
        public VRID(VRID vRID)
        {
            NAME = vRID.NAME;
            RVER = vRID.RVER;
            RUIN = vRID.RUIN;
            ATTVS = vRID.ATTVS;
            VRPTS = vRID.VRPTS;
            SG2DS = vRID.SG2DS;
            SG3DS = vRID.SG3DS;
            ARCCS = vRID.ARCCS;
            VRPCS = vRID.VRPCS;
            SGCCS = vRID.SGCCS;
            Errors = vRID.Errors;
            S57Tree = vRID.S57Tree;
            Geometry = vRID.Geometry;
            Coordinate = vRID.Coordinate;
            Num = vRID.Num;
            IsUpdating = vRID.IsUpdating;
        }

        public NAME NAME { get; }
        public RCNM RCNM => NAME.RCNM;
        public uint RCID => NAME.RCID;
        public ushort RVER { get; set; }
        public RUIN RUIN { get; set; }

        public List<ATTV> ATTVS { get; set; }
        public List<VRPT> VRPTS { get; set; }
        public List<SG2D> SG2DS { get; set; }
        public List<SG3D> SG3DS { get; set; }
        public List<ARCC> ARCCS { get; set; }
        public List<VRPC> VRPCS { get; set; } = new List<VRPC>();
        public List<SGCC> SGCCS { get; set; } = new List<SGCC>();

        public VRPC VRPC => VRPCS.FirstOrDefault();
        public SGCC SGCC => SGCCS.FirstOrDefault();

        public List<Error> Errors { get; } = new List<Error>();
        public S57Tree S57Tree { get; set; }
        public Geometry Geometry { get; set; }
        /// <summary>Position printed with the record in a report; set on copies by CloneForXml</summary>
        public Coordinate Coordinate { get; set; }
        /// <summary>1-based number of a coordinate within the record (e.g. a sounding), printed as &lt;Num&gt;</summary>
        public int? Num { get; set; }
        /// <summary>True for a record inserted by an update file</summary>
        public bool IsUpdating { get; set; }

        /// <summary>
        /// True when both records carry the same attribute labels with the same values.
        /// </summary>
        public bool EqualATTVS(VRID vRID)
        {
            var a = ATTVS?.Select(v => (v.ATTL, v.ATVL)).OrderBy(v => v.ATTL).ThenBy(v => v.ATVL).ToList() ?? new List<(ushort, string)>();
            var b = vRID?.ATTVS?.Select(v => (v.ATTL, v.ATVL)).OrderBy(v => v.ATTL).ThenBy(v => v.ATVL).ToList() ?? new List<(ushort, string)>();
            return vRID != null && a.SequenceEqual(b);
        }

        public VRID CloneForXml(Coordinate coordinate) => new VRID(this) { Coordinate = coordinate };

        public VRID CloneForXml(int num) => new VRID(this) { Num = num };

        public VRID CloneForXml(int num, Coordinate coordinate) => new VRID(this) { Num = num, Coordinate = coordinate };

        public override string ToString() => $"VRID {NAME} RVER {RVER} RUIN {RUIN}";
    }
}
