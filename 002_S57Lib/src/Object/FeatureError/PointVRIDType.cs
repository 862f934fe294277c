/*
 * Records a topology error for a point feature (PRIM = P) that references a spatial record without
 * point geometry. The constructor stores that record's VRID and a geometry label, which
 * ObjectsText joins with one space.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureError
{
    /*
    S-58 и S-65 отсутствует

    */
    public class PointVRIDType : Errors.Error
    {
        public readonly VRID VRID;
        public readonly string Geomerty;
        public PointVRIDType(VRID vRID, string geometry)
        {
            VRID = vRID;
            Geomerty = geometry;
        }
        /// <summary>
        /// No is "0" and the description, solution and XML strings are empty; only Message and
        /// ObjectsText hold content.
        /// </summary>
        public override string No => "0";

        public override string Descripton => string.Empty;

        public override string Message => "Объект точка (PRIM = P) должен ссылаться на объект с геометрией точка";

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
        private PointVRIDType() { }
    }
}
