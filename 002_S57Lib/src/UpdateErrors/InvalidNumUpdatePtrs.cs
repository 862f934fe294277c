/*
 * Describes S-58 check 29, for an update whose pointer-count subfield disagrees with the number of
 * records or pointers present. The texts, category and group are fixed overrides. A caller fills
 * Length, Field and optionally Expected, and the record's NAME comes from the inherited VRID or
 * FRID.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class InvalidNumUpdatePtrs : Error
    {
        public override string No
        {
            get
            {
                return "29";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For each of the following: FFPC-NFPT, FSPC-NSPT,\r\nSGCC-CCNC, and VRPC- NVPT subfields where the value is Not equal to the number of records/pointers.";
            }
        }

        public override string Message
        {
            get
            {
                return "Invalid number of records/pointers in the following FFPC- NFPT, FSPC-NSPT,\r\nSGCC-CCNC or VRPC-NVPT.";
            }
        }

        public override string XmlMessage
        {
            get
            {
                // Reads Name, so VRID or FRID must be set before this is used. With Length 3,
                // Field FSPC and Expected 2, it ends "pointers 3 in subfield FSPC. Expected 2."
                return $"RCNM: {(int)Name.RCNM}, RCID: {Name.RCID}. Invalid number of update " +
                    $"pointers {Length} in subfield {Field}.{ExpectedStr}";
            }
        }

        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 29\nS-57, Ed. 3.1, Part 3 § 7.6.5, 7.6.7, 7.7.1.3 and 7.7.1.5";
            }
        }

        public override string Solution
        {
            get
            {
                return "Amend subfield to equal the number of records/pointers.";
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
        /// Prefers VRID over FRID when both are set, and returns null when neither is.
        /// </summary>
        public NAME Name
        {
            get
            {
                if (VRID != null)
                    return VRID.NAME;
                else if (FRID != null)
                    return FRID.NAME;
                return null;
            }
        }

        public int Length { get; set; }
        /// <summary>
        /// Null when the expected count is unknown, which drops the trailing sentence from
        /// XmlMessage.
        /// </summary>
        public int? Expected { get; set; }

        public string ExpectedStr
        {
            get
            {
                // The returned text begins with a space so it joins straight after the full stop
                // that follows Field in XmlMessage.
                if (!Expected.HasValue)
                    return string.Empty;

                return $" Expected {Expected.Value}.";
            }
        }

        public string Field { get; set; }

        public override Group Group
        {
            get
            {
                return Group.Feature_and_Geometry_Entries;
            }
        }
    }
}
