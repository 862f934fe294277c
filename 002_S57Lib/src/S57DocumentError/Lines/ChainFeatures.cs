/*
 * Reports two connected line features with identical class and attributes that could be chained
 * into one line. It overrides Group as well as Category, so it is filed under
 * Feature_and_Geometry_Entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError.Lines
{
    public class ChainFeatures : Error
    {
        public override string No => "40";

        /// <summary>
        /// All three conditions must hold: the same class and attributes, a shared beginning or end
        /// node, and no common node shared by more than two objects that are not chained together.
        /// </summary>
        public override string Descripton =>
            "For any pair of feature objects of geometric primitive line where " +
            "class and attribute values are identical AND " +
            "which have one or two common connected nodes which is (are) a beginning node or an end node of each linear feature AND " +
            "each common connected node is not shared by more than two objects which are not chained together.";

        public override string Message =>
            "Linear objects with the same class and attribute values which are connected and are not chained together.";

        public override string XmlMessage => "Line features can be combined.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 40";
        public override string Solution => "Chain linear objects together.";

        public override Cat Cat => Cat.W;
        /// <summary>
        /// Filed as Redundancy, which matches XmlMessage: the lines can be combined.
        /// </summary>
        public override Category Category => Category.Redundancy;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
