using S57Lib.Errors;

namespace S57Lib.S57DocumentError
{
    /// <summary>
    /// Describes the warning for a line feature that coincides with an area feature of the same
    /// class and has the same attributes apart from SORIND, SORDAT and SCAMIN. It holds no state,
    /// and its texts and classification are fixed.
    /// </summary>
    public class LineFeatAttsDuplicateArea : Error
    {
        public override string No => "1671";

        public override string Descripton => "For each feature object of geometric primitive line which is " +
            "COINCIDENT with an area feature object of the same feature object class AND has the same attribute values " +
            "(excluding attributes SORIND, SORDAT and SCAMIN).";

        public override string Message => "Line object touching area object of the same class with the same attribute " +
            "values except SORIND, SORDAT and SCAMIN.";

        public override string XmlMessage => "Attributes equal those of the coincident area feature";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1671";

        public override string Solution => "Remove unnecessary object.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Topology;
    }
}
