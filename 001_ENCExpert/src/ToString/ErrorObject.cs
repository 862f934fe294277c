using NetTopologySuite.Geometries;

using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;
using S57Lib.Test;

namespace ENCExpert.ToString
{
    /// <summary>
    /// One chart object of an error as the tree shows it: class token, record name and id, part
    /// number and coordinate, in the form of Obj.ToString, so a report read back shows the same text.
    /// </summary>
    public class ErrorObject
    {
        public string ClassName { get; private set; }

        public string RCNM { get; private set; }

        public string RCID { get; private set; }

        public int? Num { get; private set; }

        public Coordinate Coordinate { get; set; }

        public static ErrorObject Create(Obj obj)
        {
            return new ErrorObject { ClassName = obj.ClassName, RCNM = obj.RCNM.ToString(), RCID = obj.RCID.ToString(), Num = obj.Num, Coordinate = obj.Coordinate };
        }

        public static ErrorObject Create(S57Object s57Object)
        {
            return new ErrorObject { ClassName = s57Object.ClassName(), RCNM = s57Object.FRID?.RCNM.ToString(), RCID = s57Object.FRID?.RCID.ToString(), Coordinate = s57Object.FRID?.Coordinate };
        }

        public static ErrorObject Create(FRID fRID)
        {
            return new ErrorObject { ClassName = fRID.ClassName(), RCNM = fRID.RCNM.ToString(), RCID = fRID.RCID.ToString(), Coordinate = fRID.Coordinate };
        }

        public static ErrorObject Create(VRID vRID)
        {
            return new ErrorObject { RCNM = vRID.RCNM.ToString(), RCID = vRID.RCID.ToString(), Num = vRID.Num, Coordinate = vRID.Coordinate };
        }

        public static ErrorObject Create(Error.XmlRelatedObject xmlRelatedObject)
        {
            return new ErrorObject { ClassName = xmlRelatedObject.S57ClassToken, RCNM = xmlRelatedObject.EncObjType, RCID = xmlRelatedObject.EncObjId, Coordinate = xmlRelatedObject.Coordinate };
        }

        /// <summary>
        /// "ClassName RCNM RCID Num n (coordinate)"; a missing class, number or coordinate is left out.
        /// </summary>
        public override string ToString()
        {
            string str = string.IsNullOrEmpty(ClassName) ? string.Empty : ClassName + " ";
            string num = Num != null ? string.Format(" Num {0}", Num) : string.Empty;
            string coord = Coordinate != null ? " (" + Coords.PrintCoordinate(Coordinate) + ")" : string.Empty;
            return str + RCNM + " " + RCID + num + coord;
        }
    }
}
