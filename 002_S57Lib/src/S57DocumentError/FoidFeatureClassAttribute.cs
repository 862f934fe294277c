using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the error for features that share a FOID but differ in object class or attribute
    /// values. All texts and classification values are constant. Group is not overridden, so it
    /// comes from Error.
    /// </summary>
    public class FoidFeatureClassAttribute : Error
    {
        public override string No => "560a";

        public override string Descripton => "For all feature objects with the same FOID where the object class " +
            "and attribute values are not identical.";

        public override string Message => "Objects with the same FOID do not have the same feature encoding.";

        public override string XmlMessage => "Features with same FOID have different feature class or attributes.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 560a\n" +
            "S-57 ENC Product Specification, Ed. 2.0, § 3.1";

        public override string Solution => "Ensure objects with the same FOID have the same object class and " +
            "attribute values.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.DataModel;
    }
}
