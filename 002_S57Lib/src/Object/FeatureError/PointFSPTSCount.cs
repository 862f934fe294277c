/*
 * Records a topology error for a point feature (PRIM = P) that does not have exactly one FSPT
 * reference. The error holds no data, so ObjectsText is empty.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    S-58 и S-65 отсутствует

    */
    public class PointFSPTSCount : Errors.Error
    {
        public PointFSPTSCount() { }

        /// <summary>
        /// No is "0" and every text except Message is empty.
        /// </summary>
        public override string No => "0";

        public override string Descripton => string.Empty;

        public override string Message => "У объекта точки (PRIM = P) должна быть строго одна ссылка FSPT";

        public override string Solution => string.Empty;

        public override Errors.Cat Cat => Errors.Cat.C;

        public override string ObjectsText => string.Empty;

        public override string XmlMessage => string.Empty;

        public override string XmlReference => string.Empty;

        public override Errors.Category Category => Errors.Category.Topology;
    }
}
