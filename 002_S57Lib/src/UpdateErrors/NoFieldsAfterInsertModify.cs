/*
 * Describes S-58 check 36b, for a feature or vector update record marked MODIFY or INSERT that
 * carries no further fields. Its texts, category and group are fixed overrides. The record
 * identity shown comes from the inherited VRID or FRID, with VRID checked first.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors
{
    internal class NoFieldsAfterInsertModify : Error
    {
        public override string No
        {
            get
            {
                return "36b";
            }
        }

        public override string Descripton
        {
            get
            {
                return "For each feature or vector update record which is MODIFY OR INSERT and contains no further fields.";
            }
        }

        public override string Message
        {
            get
            {
                return "MODIFY or INSERT update does not contain additional fields.";
            }
        }
        public override string XmlMessage
        {
            get
            {
                // Dereferences NAME, which is null when neither VRID nor FRID is set, so one of
                // them must be assigned before the message is built.
                return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Insert or Modify update record contains no further fields.";
            }
        }
        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, check 36b\nS-57, Ed. 3.1, Part 3 § 8.4.2.2 and 8.4.3.2";
            }
        }

        public override string Solution
        {
            get
            {
                return "Add additional fields to update record.";
            }
        }

        /// <summary>
        /// Category C, like most update errors here; RedundantUpdate is the one using E.
        /// </summary>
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

        public override Group Group
        {
            get
            {
                return Group.Feature_and_Geometry_Entries;
            }
        }

        /// <summary>
        /// Checks VRID before FRID, so a record with both reports the VRID name.
        /// </summary>
        public NAME NAME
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
    }
}
