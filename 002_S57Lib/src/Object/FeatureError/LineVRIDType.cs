/*
 * Records a topology error for a line feature (PRIM = L) that references a spatial record without
 * line geometry. The constructor stores that record's VRID and a geometry label, and ObjectsText
 * joins them with one space.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureError
{
    /*
    S-58 и S-65 отсутствует

    */
    public class LineVRIDType : Errors.Error
    {
        public readonly VRID VRID;
        public readonly string Geomerty;
        public LineVRIDType(VRID vRID, string geometry)
        {
            this.VRID = vRID;
            Geomerty = geometry;
        }
        /// <summary>
        /// No is "0" and the description, solution and XML strings are empty, so Message and
        /// ObjectsText are the only populated texts.
        /// </summary>
        public override string No => "0";

        public override string Descripton => string.Empty;

        public override string Message => "Объект линия (PRIM = L) должен ссылаться на объекты с геометрией линия";

        public override string Solution => string.Empty;

        public override Errors.Cat Cat => Errors.Cat.C;

        public override string ObjectsText => string.Format("{0} {1}", VRID, Geomerty);

        public override string XmlMessage => string.Empty;

        public override string XmlReference => string.Empty;

        public override Errors.Category Category => Errors.Category.Topology;

        /// <summary>
        /// The private parameterless constructor stops outside code from creating this error
        /// without a VRID and a geometry label.
        /// </summary>
        private LineVRIDType() { }
    }
}
