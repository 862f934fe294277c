/*
 * Records a topology error for a line feature whose FSPT reference does not point to a VE record.
 * The constructor captures the offending FSPT, and its ToString becomes ObjectsText.
 */
using S57Lib.Errors;
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    /*
    S-58 и S-65 отсутствует

    */
    public class LineReferenceType : Errors.Error
    {
        public readonly FSPT FSPT;
        public LineReferenceType(FSPT fSPT)
        {
            this.FSPT = fSPT;
        }
        /// <summary>
        /// No is "0", and Descripton, Solution, XmlMessage and XmlReference are empty, so only
        /// Message and ObjectsText carry content.
        /// </summary>
        public override string No => "0";
        public override string Descripton => string.Empty;

        public override string Message => "Для линейного обьекта ссылка должна быть на VE";

        public override string Solution => string.Empty;

        public override Errors.Cat Cat => Errors.Cat.C;

        public override string ObjectsText => this.FSPT.ToString();

        public override string XmlMessage => string.Empty;

        public override string XmlReference => string.Empty;

        public override Errors.Category Category => Errors.Category.Topology;

        private LineReferenceType() { }
    }
}
