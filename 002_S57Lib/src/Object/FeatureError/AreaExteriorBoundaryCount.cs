/*
 * Describes the area error for zero or several exterior boundaries. It holds no data, so each
 * instance is the same. It uses No "0", unlike the numbered checks, and leaves its object and XML
 * texts empty.
 */
namespace S57Lib.Object.FeatureError
{
    public class AreaExteriorBoundaryCount : Errors.Error
    {
        public override string No => "0";
        public override string Descripton => "For each feature object of geometric primitive area where the number of exterior boundaries is Not equal to 1.";
        public override string Message => "Area object without an exterior boundary or with several exterior boundaries.";
        public override string Solution => "Amend geometry so that area object has one exterior boundary.";
        public override Errors.Cat Cat => Errors.Cat.C;
        /// <summary>
        /// Nothing is stored, so there is no object text to show.
        /// </summary>
        public override string ObjectsText => string.Empty;
        public override string XmlMessage => string.Empty;
        public override string XmlReference => string.Empty;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
