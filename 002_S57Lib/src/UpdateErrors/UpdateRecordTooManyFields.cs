/*
 * Describes S-58 check 38, for an update record holding more than one FFPC, VRPC, FSPC or SGCC
 * field. A caller sets Field to the repeated field kind, and the record identity comes from the
 * inherited VRID or FRID, VRID first. It is public, while the other update errors are internal.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    public class UpdateRecordTooManyFields : Error
    {
        public override string No
        {
            get
            {
                return "38";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For each update record which contains more than one of the following fields: FFPC, VRPC, FSPC or SGCC.";
            }
        }

        public override string Message
        {
            get
            {
                return "Update record contains more than one of the following fields: FFPC, VRPC, FSPC or SGCC.";
            }
        }
        public override string XmlMessage
        {
            get
            {
                // Dereferences NAME, so VRID or FRID must be set. Field SGCC gives "contains more
                // than one SGCC field."
                return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Update record contains more than one {Field} field.";
            }
        }
        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 38\nS-57, Ed. 3.1, Part 3 § 8.4.2.3, 8.4.2.4, 8.4.3.2b and 8.4.3.3";
            }
        }

        public override string Solution
        {
            get
            {
                return "Remove additional fields from update record.";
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
        /// Returns VRID's name when both exist, and null when neither does.
        /// </summary>
        public NAME NAME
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
