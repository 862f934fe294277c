/*
 * Error whose Russian message reports invalid geometry. It has no number, and every other text
 * field is empty.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError
{
  public class VEValidGeomerty : Error
  {
    public override string No => "";

    public override string Descripton => string.Empty;

    public override string Message => "Невалидная геометрия";

    public override string Solution => string.Empty;

    public override Cat Cat => Cat.C;

    public override string ObjectsText => string.Empty;

    public override string XmlMessage => string.Empty;

    public override string XmlReference => string.Empty;

    public override Category Category => Category.Topology;
  }
}
