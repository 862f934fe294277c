/*
 * Compares every field tag declared in the data descriptive record with an allowed list and adds
 * one error per tag not on it. Base datasets use PermittedFields and report InvalidDDRFieldBase,
 * while updates use UpdatePermittedFields and report InvalidDDRFieldUpdate. A tree without a DDR
 * is not checked.
 */
using S57Lib.S57Objects;
using S57Lib.UpdateErrors;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidDDRFieldBase : DocumentAnalizer
    {
        public InvalidDDRFieldBase(S57Tree s57Tree) : base(s57Tree) { }

        private static readonly List<string> PermittedFields = new()
        {
            // must mandatory
            "0000",
            "0001",
            "DSID",
            "DSSI",
            "DSPM",
            "FRID",
            "FOID",
            "ATTF",
            "NATF",
            "FFPT",
            "FSPT",
            "VRID",
            "ATTV",
            "VRPT",
            "SG2D",
            "SG3D"
        };

        /// <summary>
        /// Holds the same tags as PermittedFields except DSPM, plus four update-only tags. A DSPM
        /// field in an update's DDR is therefore reported, just as FFPC is in a base DDR.
        /// </summary>
        private static readonly List<string> UpdatePermittedFields = new()
        {
            // must mandatory
            "0000",
            "0001",
            "DSID",
            "DSSI",
            // need
            "FRID",
            "FOID",
            "ATTF",
            "NATF",
            "FFPT",
            "FSPT",
            "VRID",
            "ATTV",
            "VRPT",
            "SG2D",
            "SG3D",
            //update 
            "FFPC",
            "FSPC",
            "SGCC",
            "VRPC"
        };


        public override bool Analize()
        {
            if (S57Tree.Ddr == null)
                return true; 
            if (!S57Tree.IsUpdate)
            {
                foreach (var field in S57Tree.Ddr.fields.Keys)
                {
                    // List Contains compares strings ordinally, so a lowercase tag such as dsid is
                    // reported.
                    if (!PermittedFields.Contains(field))
                    {
                        S57Tree.Errors.Add(new S57DocumentError.InvalidDDRFieldBase() { Field = field });
                    }
                }
            }
            else
            {
                foreach (var field in S57Tree.Ddr.fields.Keys)
                {
                    if (!UpdatePermittedFields.Contains(field))
                    {
                        S57Tree.Errors.Add(new InvalidDDRFieldUpdate() { Field = field });
                    }
                }
            }

            return true;
        }
    }
}
