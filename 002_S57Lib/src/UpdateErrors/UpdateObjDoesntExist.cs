/*
 * Describes S-58 check 32, for a record update that refers to no existing record. NAME and Type
 * both check FRID before VRID, so the message always names the record kind whose NAME it prints.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class UpdateObjDoesntExist : Error
    {
        public override string No
        {
            get
            {
                return "32";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For each record update which does not refer to a valid record NAME.";
            }
        }

        public override string Message
        {
            get
            {
                return "Record update does not refer to a valid record NAME.";
            }
        }

        public override string XmlMessage
        {
            get
            {
                // NAME is null when neither FRID nor VRID is set, so one of them must be assigned
                // before this is read.
                return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Field {Type}: referenced object does not exist.";
            }
        }

        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 32\nS-57, Ed. 3.1, Part 3 § 8.3.2";
            }
        }

        public override string Solution
        {
            get
            {
                return "Amend record update to refer to a valid record NAME.";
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

        public NAME NAME
        {
            get
            {
                // FRID is checked first here, the reverse of the other update errors, which check
                // VRID first.
                if (FRID != null) return FRID.NAME;
                else if (VRID != null) return VRID.NAME;
                else return null;
            }
        }
        /// <summary>
        /// Uses the same order as NAME, so the two always agree; the result is empty only when
        /// neither record is set.
        /// </summary>
        public string Type
        {
            get
            {
                if (FRID != null)
                    return "FRID";
                else if (VRID != null)
                    return "VRID";
                else
                    return string.Empty;
            }
        }

        public override Group Group
        {
            get
            {
                return Group.Dataset_Entries;
            }
        }
    }
}
