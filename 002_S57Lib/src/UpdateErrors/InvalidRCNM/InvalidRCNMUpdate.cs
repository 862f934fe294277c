/*
 * Describes the 32_2 variant of S-58 check 32, for an update whose RCNM value is invalid for its
 * record type. The abstract base fixes every text except XmlMessage. Its two subclasses, one for
 * FRID and one for VRID records, differ only in the subfield and expected values named in the
 * message, and they share one SpecialTitle. Unlike the other update errors, the NAME reported here
 * is set directly by the caller.
 */
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.UpdateErrors.InvalidRCNM
{
    internal abstract class InvalidRCNMUpdate : Error
    {
        public override string No
        {
            get
            {
                return "32_2";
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

        public override string XmlReference
        {
            get
            {
                return "S-58, Ed. 6.1.0, checks 4, 26a and 32\nS-57, Ed. 3.1, Part 3 § 2.2.1, 7.2.2.1, 7.3 and 8.3.2";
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

        /// <summary>
        /// Must be set before XmlMessage is read, since both subclasses dereference it.
        /// </summary>
        public NAME NAME { get; set; }

        public override Group Group
        {
            get
            {
                return Group.Dataset_Entries;
            }
        }
    }

    internal class InvalidRCNMUpdateFRID : InvalidRCNMUpdate
    {
        public InvalidRCNMUpdateFRID()
        {
            // Both subclasses set this same value, so they share a title while their messages
            // differ.
            SpecialTitle = "InvalidRCNMUpdate";
        }
        public override string XmlMessage
        {
            get
            {
                // The RCNM value appears twice, once in the record prefix and once as the rejected
                // value; the only accepted value this message quotes is 100.
                return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Value {(int)NAME.RCNM} is invalid for subfield FRID/RCNM. Expected 100.";
            }
        }
    }

    internal class InvalidRCNMUpdateVRID : InvalidRCNMUpdate
    {
        public InvalidRCNMUpdateVRID()
        {
            SpecialTitle = "InvalidRCNMUpdate";
        }
        public override string XmlMessage
        {
            get
            {
                // Same layout as the FRID message, but it names VRID/RCNM and lists 110, 120 and
                // 130 as the accepted values.
                return $"RCNM: {(int)NAME.RCNM}, RCID: {NAME.RCID}. Value {(int)NAME.RCNM} is invalid for subfield VRID/RCNM. Expected one of 110, 120 or 130.";
            }
        }
    }
}
