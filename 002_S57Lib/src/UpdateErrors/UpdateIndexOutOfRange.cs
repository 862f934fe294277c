/*
 * Describes S-58 check 30, for an FFPC, FSPC, SGCC or VRPC update index that points outside the
 * valid range. A caller sets Index and Field, and the record named comes from the inherited VRID
 * or FRID. Unlike the other update errors, it does not override Group, so the base Error decides
 * it.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class UpdateIndexOutOfRange : Error
    {
        public override string No
        {
            get
            {
                return "30";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For each of the following: FFPC-FFIX, FSPC-FSIX,\r\nSGCC-CCIX, and VRPC- VPIX subfields where the index position for updating is invalid.";
            }
        }

        public override string Message
        {
            get
            {
                return "Invalid index position for updating in the following subfields FFPC-FFIX, FSPC-\r\nFSIX, SGCC-CCIX\r\nor VRPC-VPIX.";
            }
        }

        public override string XmlMessage
        {
            get
            {
                // Needs VRID or FRID set, because Name is dereferenced. Index 5 with Field FSPC
                // reads "Update index 5 for subfield FSPC is out of range."
                return $"RCNM: {(int)Name.RCNM}, RCID: {Name.RCID}. Update index {Index} for subfield {Field} " +
                    $"is out of range.";
            }
        }

        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 30\nS-57, Ed. 3.1, Part 3 § 7.6.5, 7.6.7, 7.7.1.3 and 7.7.1.5";
            }
        }

        public override string Solution
        {
            get
            {
                return "Amend to valid index position for updating.";
            }
        }

        public override Cat Cat
        {
            get
            {
                return Cat.C;
            }
        }

        public override Category Category
        {
            get
            {
                return Category.DataModel;
            }
        }

        /// <summary>
        /// VRID wins when both are set; returns null if neither is.
        /// </summary>
        public NAME Name
        {
            get
            {
                if (VRID != null)
                    return VRID.NAME;
                else if (FRID != null)
                    return FRID.NAME;
                else
                    return null;
            }
        }
        public int Index { get; set; }
        public string Field { get; set; }
    }
}
