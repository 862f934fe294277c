/*
 * Describes the error reported when features that share a FOID are points or have different
 * geometric primitives, as fixed texts and classification values overriding Error. It holds no
 * state, so every instance reports the same wording. DuplicateFoidPoint derives from it to replace
 * only the XML message.
 */
using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    public class DuplicateFoidGeom : Error
    {
        public override string No => "560b";

        public override string Descripton => "For all feature objects with the same FOID where the geometric " +
            "primitives are Point OR are not of the same geometric primitive.";

        public override string Message => "Objects with the same FOID are of geometric primitive point or have " +
            "different geometric primitives.";

        /// <summary>
        /// Virtual, so DuplicateFoidPoint can override just this text and inherit everything else.
        /// </summary>
        public override string XmlMessage => "Features with same FOID have different geometry.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 560b\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.1";

        public override string Solution => "Ensure point objects do not have the same FOID and that line and " +
            "area objects which share FOIDs have the same geometric primitive.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
