/*
 * Gives the heading text for the three error groups that Map and VldMap build nodes for. Any
 * unlisted group value produces an empty heading.
 */
using S57Lib.Errors;

namespace ENCExpert.EnumToString
{
    internal class GroupToString
    {
        public static string ToString(Group group)
        {
            switch (group)
            {
                case Group.DatasetEntries:
                    return "Dataset Entries";
                case Group.FeatureAndGeometryEntries:
                    return "Feature and Geometry Entries";
                case Group.ScaminFeatureEntries:
                    return "SCAMIN Policy Feature Entries";
                default:
                    return string.Empty;
            }
        }
    }
}
