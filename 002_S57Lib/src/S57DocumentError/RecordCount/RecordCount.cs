/*
 * Abstract base for the DSSI record-count reports. Subclasses add only an XmlMessage, which prints
 * the stored DSSI value against the counted value.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.RecordCount
{
    public abstract class RecordCount : Error
    {
        /// <summary>
        /// Every subclass inherits the SpecialTitle RecordCount, so all record-count reports share
        /// one title.
        /// </summary>
        public RecordCount()
        {
            SpecialTitle = "RecordCount";
        }

        /// <summary>
        /// Sealed, so every subclass reports check 28 and the same reference.
        /// </summary>
        public sealed override string No => "28";

        public override string Descripton => "If the count of records in the DSSI field is Not equal to the total number of records.";
        public override string Message => "DSSI field record count incorrect.";
        public sealed override string XmlReference => "S-58, Ed. 6.1.0, check 28\n" +
                                                      "S-57, Ed. 3.1, Part 3 § 7.3.1.2";
        public override string Solution => "Amend the DSSI field record count.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.DataModel;
        /// <summary>
        /// DSSIValue is a uint and ActualValue an int. The messages only print them; no comparison
        /// happens here.
        /// </summary>
        public uint DSSIValue { get; set; }
        public int ActualValue { get; set; }

        public override Group Group => Group.Dataset_Entries;
    }
}
