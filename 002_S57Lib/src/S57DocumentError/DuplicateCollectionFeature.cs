/*
 * Describes the redundancy error for a collection object that references exactly the same feature
 * set as another. All members are constants and there is no instance data. Group is not
 * overridden, so it comes from the base Error.
 */
using S57Lib.Errors;
using S57Lib.Object;
using S57Lib.Geomery;

namespace S57Lib.S57DocumentError
{
    public class DuplicateCollectionFeature : Error
    {
        public override string No => "67b";
        public override string Descripton => "For each collection object which references exactly the same set of feature objects as another collection object.";
        public override string Message => "Duplicate collection object exists.";
        public override string XmlMessage => "Collection feature references identical features as another collection feature.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 67b";
        public override string Solution => "Remove duplicate collection object.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Redundancy;
    }
}
