/*
 * Describes the error for a cell whose combined M_COVR coverage is not rectangular. It exposes the
 * four bounding edges as preformatted strings, which XmlMessage splices into its text on each
 * read.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object;

namespace S57Lib.S57DocumentError
{
    internal class CheckRectangular : Error
    {
        /// <summary>
        /// Assigns the fixed SpecialTitle label at construction, so every instance carries it.
        /// </summary>
        public CheckRectangular()
        {
            SpecialTitle = "DatasetNotRectangular";
        }

        public override string No => "501";
        public override string Descripton => "If the combined coverage of all M_COVR meta objects limits are not rectangular.";
        public override string Message => "Cell is not rectangular.";
        /// <summary>
        /// An unset edge string concatenates as empty. For example, setting only North = "54" gives
        /// "(Northern: 54, Southern: , Eastern: , Western: )."
        /// </summary>
        public override string XmlMessage => "Edge is not coincident with the rectangular dataset extents (Northern: " + North + ", Southern: " + South + ", Eastern: " + East + ", Western: " + West + ").";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 501\nS-57 ENC Product Specification, Ed. 2.0, § 2.2";
        public override string Solution => "Ensure cell limits are rectangular.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
        /// <summary>
        /// Edge values are stored as text and printed verbatim, so any coordinate formatting
        /// happens before they are assigned.
        /// </summary>
        public string North { get; set; }
        public string South { get; set; }
        public string East { get; set; }
        public string West { get; set; }
    }
}
