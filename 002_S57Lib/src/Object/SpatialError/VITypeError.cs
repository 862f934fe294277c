/*
 * Error whose Russian message says the type of an isolated node could not be determined. Apart
 * from that message it has number 0 and empty texts.
 */
using S57Lib.Errors;

namespace S57Lib.Object.SpatialError
{
  public class VITypeError : Error
  {
    public override string No => "0";

    public override string Descripton => string.Empty;

    public override string Message => "Не удалось определить тип VI";

    public override string Solution => string.Empty;

    public override Cat Cat => Cat.C;

    public override string ObjectsText => string.Empty;

    public override string XmlMessage => string.Empty;

    public override string XmlReference => string.Empty;

    public override Category Category => Category.Topology;
  }
}
