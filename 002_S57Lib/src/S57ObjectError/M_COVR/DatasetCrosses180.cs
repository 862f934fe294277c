/*
 * Describes the finding on a cell that crosses the 180° meridian through constant Error overrides.
 * It is declared internal, so only this assembly can create it.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.M_COVR
{
    internal class DatasetCrosses180 : Error

    {
        public override string No => "1792";
        public override string Descripton => "If the cell crosses the 180° meridian.";
        public override string Message => "Cell crosses the 180° meridian.";
        public override string XmlMessage => "Dataset crosses the 180° meridian.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1792\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.8.2";
        public override string Solution => "Split the cell at the 180° meridian.";
        /// <summary>
        /// Cat.C is used only by this finding within this document.
        /// </summary>
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
    }
}
