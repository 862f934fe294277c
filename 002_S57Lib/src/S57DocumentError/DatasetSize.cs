/*
 * Describes the error for a cell file larger than 5 MB. It holds no size value, so the limit
 * appears only in the fixed texts.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    internal class DatasetSize : Error
    {
        /// <summary>
        /// Sets the fixed SpecialTitle label for every instance; no other member needs
        /// initialising.
        /// </summary>
        public DatasetSize()
        {
            SpecialTitle = "DatasetSize";
        }

        public override string No => "502";
        public override string Descripton => "If the cell file size is greater than 5 Megabytes.";
        public override string Message => "The cell is larger than 5Mb in size.";
        public override string XmlMessage => "Dataset size exceeds 5 MB.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 502\nS-57 ENC Product Specification, Ed. 2.0, § 2.2";
        public override string Solution => "Ensure that the cell is not larger than 5Mb.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.DataModel;        
        public override Group Group => Group.Dataset_Entries;
    }
}
