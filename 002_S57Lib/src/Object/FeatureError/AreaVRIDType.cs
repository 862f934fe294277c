/*
 * Describes the area error for a referenced vector record whose geometry is not allowed. It stores
 * that VRID together with a geometry description string. The Russian Message says an area object
 * (PRIM = A) must reference records with line or closed-line geometry.
 */
using S57Lib.Object.Spatial;

namespace S57Lib.Object.FeatureError
{
    public class AreaVRIDType : Errors.Error
    {
        public AreaVRIDType(VRID vRID, string geometry)
        {
            VRID = vRID;
            Geomerty = geometry;
        }
        public AreaVRIDType()
        {
        }

        public readonly VRID VRID;
        public readonly string Geomerty;
        public override string No => "0";
        public override string Descripton => string.Empty;
        public override string Message => "Объект площадь (PRIM = A) должен ссылаться на объекты с геометрией линия и замкнутая линия";
        public override string Solution => string.Empty;
        public override Errors.Cat Cat => Errors.Cat.C;
        /// <summary>
        /// Joins the record's text and the geometry string with one space.
        /// </summary>
        public override string ObjectsText => $"{VRID} {Geomerty}";
        public override string XmlMessage => string.Empty;
        public override string XmlReference => string.Empty;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
