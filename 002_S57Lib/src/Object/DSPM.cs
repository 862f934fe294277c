using System.Collections;
using System.Collections.Generic;
using System.IO;
using S57Lib.Errors;
using S57Lib.S57DocumentError;

namespace S57Lib.Object
{
    /// <summary>
    /// Data set parameter field (S-57 Ed 3.1, Part 3, 7.3.2.1). Missing subfields are reported as
    /// MissingSubfield and keep their default values.
    /// </summary>
    public class DSPM
    {
        public DSPM(IEnumerator i, out List<Error> errors)
        {
            errors = new List<Error>();
            string sub = nameof(RCNM);
            try
            {
                RCNM = (RCNM)ArrayReader.ReadByte(i);
                sub = nameof(RCID); RCID = ArrayReader.ReadUInt(i);
                sub = nameof(HDAT); HDAT = ArrayReader.ReadByte(i);
                sub = nameof(VDAT); VDAT = ArrayReader.ReadByte(i);
                sub = nameof(SDAT); SDAT = ArrayReader.ReadByte(i);
                sub = nameof(CSCL); CSCL = ArrayReader.ReadUInt(i);
                sub = nameof(DUNI); DUNI = ArrayReader.ReadByte(i);
                sub = nameof(HUNI); HUNI = ArrayReader.ReadByte(i);
                sub = nameof(PUNI); PUNI = ArrayReader.ReadByte(i);
                sub = nameof(COUN); COUN = (COUN)ArrayReader.ReadByte(i);
                sub = nameof(COMF); COMF = ArrayReader.ReadUInt(i);
                sub = nameof(SOMF); SOMF = ArrayReader.ReadUInt(i);
                sub = nameof(COMT); COMT = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSPM), sub, errors.Add);
            }
            catch (EndOfStreamException)
            {
                errors.Add(new MissingSubfield() { RCNM = RCNM, RCID = RCID, Field = nameof(DSPM), Subfield = sub });
            }
        }

        public RCNM RCNM { get; set; }
        public uint RCID { get; set; }
        /// <summary>Horizontal geodetic datum (2 = WGS 84)</summary>
        public byte HDAT { get; set; }
        /// <summary>Vertical datum</summary>
        public byte VDAT { get; set; }
        /// <summary>Sounding datum</summary>
        public byte SDAT { get; set; }
        /// <summary>Compilation scale of data</summary>
        public uint CSCL { get; set; }
        /// <summary>Units of depth measurement</summary>
        public byte DUNI { get; set; }
        /// <summary>Units of height measurement</summary>
        public byte HUNI { get; set; }
        /// <summary>Units of positional accuracy</summary>
        public byte PUNI { get; set; }
        /// <summary>Coordinate units</summary>
        public COUN COUN { get; set; }
        /// <summary>Coordinate multiplication factor</summary>
        public uint COMF { get; set; }
        /// <summary>3-D (sounding) multiplication factor</summary>
        public uint SOMF { get; set; }
        public string COMT { get; set; }
    }
}
