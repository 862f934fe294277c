/*
 * Parses the DSID field from a byte enumerator in the fixed subfield order and fills the
 * properties as it goes. Each A() text goes through ArrayReader.ReadText, which adds a
 * MissingUnitTerminator to the errors list and keeps the partial text, so parsing continues. When
 * the bytes run out, the EndOfStreamException is caught once and a single MissingSubfield naming
 * the subfield being read is added. Every later property keeps its default.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using S57Lib.Errors;
using S57Lib.S57DocumentError;

namespace S57Lib.Object
{
    /// <summary>
    /// Data set identification field (S-57 Ed 3.1, Part 3, 7.3.1.1). Subfields that are missing are
    /// reported as MissingSubfield and keep their default values.
    /// </summary>
    public class DSID
    {
        public DSID(IEnumerator i, out List<Error> errors)
        {
            // err and errors are the same list, and ReadText reports into it through err.Add.
            List<Error> err = errors = new List<Error>();
            // sub holds the name of the subfield being read, so the catch can say where the bytes
            // ended. For example, bytes that end inside AGEN give Subfield "AGEN" and leave COMT
            // null.
            string sub = nameof(RCNM);
            try
            {
                RCNM = (RCNM)ArrayReader.ReadByte(i);
                sub = nameof(RCID); RCID = ArrayReader.ReadUInt(i);
                sub = nameof(EXPP); EXPP = (EXPP)ArrayReader.ReadByte(i);
                sub = nameof(INTU); INTU = ArrayReader.ReadByte(i);
                sub = nameof(DSNM); DSNM = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSID), sub, err.Add);
                sub = nameof(EDTN); EDTN = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSID), sub, err.Add);
                sub = nameof(UPDN); UPDN = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSID), sub, err.Add);
                // A short fixed-width read only returns false, so it is turned into
                // EndOfStreamException to share the MissingSubfield report; UADT, ISDT and STED
                // all work this way.
                sub = nameof(UADT); if (!ArrayReader.ReadString(i, 8, out string uadt)) throw new EndOfStreamException(); UADT = uadt;
                sub = nameof(ISDT); if (!ArrayReader.ReadString(i, 8, out string isdt)) throw new EndOfStreamException(); ISDT = isdt;
                sub = nameof(STED); if (!ArrayReader.ReadString(i, 4, out string sted)) throw new EndOfStreamException(); STED = sted;
                sub = nameof(PRSP); PRSP = (PRSP)ArrayReader.ReadByte(i);
                sub = nameof(PSDN); PSDN = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSID), sub, err.Add);
                sub = nameof(PRED); PRED = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSID), sub, err.Add);
                sub = nameof(PROF); PROF = (PROF)ArrayReader.ReadByte(i);
                sub = nameof(AGEN); AGEN = ArrayReader.ReadUShort(i);
                sub = nameof(COMT); COMT = ArrayReader.ReadText(i, RCNM, RCID, nameof(DSID), sub, err.Add);
            }
            catch (EndOfStreamException)
            {
                // RCNM and RCID hold whatever was read before the failure. If the bytes end inside
                // RCID, it stays 0, because ReadUInt throws before the assignment.
                errors.Add(new MissingSubfield() { RCNM = RCNM, RCID = RCID, Field = nameof(DSID), Subfield = sub });
            }
        }

        public RCNM RCNM { get; set; }
        public uint RCID { get; set; }
        /// <summary>Exchange purpose</summary>
        public EXPP EXPP { get; set; }
        /// <summary>Intended usage (navigational purpose 1..6)</summary>
        public byte INTU { get; set; }
        /// <summary>Data set name</summary>
        public string DSNM { get; set; }
        /// <summary>Edition number; "0" cancels the cell</summary>
        public string EDTN { get; set; }
        /// <summary>Update number</summary>
        public string UPDN { get; set; }
        /// <summary>Update application date YYYYMMDD</summary>
        public string UADT { get; set; }
        /// <summary>Issue date YYYYMMDD</summary>
        public string ISDT { get; set; }
        /// <summary>Edition number of S-57 ("03.1")</summary>
        public string STED { get; set; }
        /// <summary>Product specification</summary>
        public PRSP PRSP { get; set; }
        /// <summary>Product specification description</summary>
        public string PSDN { get; set; }
        /// <summary>Product specification edition number</summary>
        public string PRED { get; set; }
        /// <summary>Application profile identification</summary>
        public PROF PROF { get; set; }
        /// <summary>Producing agency</summary>
        public ushort AGEN { get; set; }
        public string COMT { get; set; }
    }
}
