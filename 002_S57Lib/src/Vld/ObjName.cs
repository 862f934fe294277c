/*
 * Describes one object in the log: the cell name, an optional position printed as degrees and
 * decimal minutes, and the object's class token and description. The constructor taking an object
 * fills these according to which supported type it gets.
 */
using S57Lib.Object.Spatial;
using System.Globalization;
using System.Xml.Serialization;
using static S57Lib.Errors.Error;
using _S57Object = S57Lib.S57Objects.S57Object;
using FRID = S57Lib.Object.Feature.FRID;
using VRID = S57Lib.Object.Spatial.VRID;

namespace S57Lib.Vld;
public class ObjName
{
    public CData Cellname { get; set; }
    /// <summary>
    /// Not serialised itself; PosLat and PosLon derive their text from it, and both are left out
    /// when it is null.
    /// </summary>
    [XmlIgnore] public NetTopologySuite.Geometries.Coordinate Coordinate;
    public CData PosLat
    {
        get
        {
            if (Coordinate is null) return null;
            double doubleValue = Math.Abs(Coordinate.Y);
            Double intPortion = Math.Floor(doubleValue);
            // Y = -12.5 gives 12 degrees and 0.5 × 60 = 30 minutes, printed "12 30.000000 S"; the
            // en-US format keeps a dot as the decimal separator.
            double fractionPortion = (doubleValue - intPortion) * 60;
            string sign = double.IsNegative(Coordinate.Y) ? " S" : " N";
            // Zero, including negative zero, prints with no hemisphere letter.
            if (Coordinate.Y == 0) sign = "";
            return $"{string.Format("{0:00} {1}{2}", intPortion, fractionPortion.ToString("00.000000", CultureInfo.GetCultureInfo("en-US").NumberFormat), sign)}";
        }
        // Empty setter: XmlSerializer writes only public properties that have a setter, and any
        // value read back is discarded.
        set { }
    }
    public CData PosLon
    {
        get
        {
            if (Coordinate is null) return null;
            var doubleValue = Math.Abs(Coordinate.X);
            Double intPortion = Math.Floor(doubleValue);
            double fractionPortion = (doubleValue - intPortion) * 60;
            string sign = double.IsNegative(Coordinate.X) ? " W" : " E";
            if (Coordinate.X == 0) sign = "";
            // Longitude uses three-digit degrees: X = 5.25 gives "005 15.000000 E".
            return $"{string.Format("{0:000} {1}{2}", intPortion, fractionPortion.ToString("00.000000", CultureInfo.GetCultureInfo("en-US").NumberFormat), sign)}";
        }
        set { }
    }
    public EncObject EncObject { get; set; }
    public string S57ClassToken { get; set; }
    public string S57ClassDescription { get; set; }

    public ObjName() { }

    public ObjName(string cellname) : this()
    {
        Cellname = cellname;
    }

    /// <summary>
    /// Types are tested in this order; a VRID yields only a coordinate, and any other type only the
    /// EncObject.
    /// </summary>
    public ObjName(string cellname, object obj) : this(cellname)
    {
        EncObject = new EncObject(obj);
        if (obj is _S57Object sOBJ)
        {
            Coordinate = sOBJ.FRID?.Coordinate;
            S57ClassToken = sOBJ.ClassName();
            S57ClassDescription = sOBJ.Description;
        }
        else if (obj is FRID fRID)
        {
            Coordinate = fRID.Coordinate;
            S57ClassToken = fRID.ClassName();
            // A null description becomes empty, so the element is still written.
            S57ClassDescription = fRID.DescriptionForXml ?? string.Empty;
        }
        else if (obj is VRID vRID)
        {
            Coordinate = vRID.Coordinate;
        }
        else if (obj is XmlRelatedObject xmlRelatedObject)
        {
            Coordinate = xmlRelatedObject.Coordinate;
            S57ClassToken = xmlRelatedObject.S57ClassToken;
            S57ClassDescription = xmlRelatedObject.S57ClassDescription;
        }
    }
}
