/*
 * Describes the area error for a spatial pointer that does not reference an edge, keeping the
 * offending FSPT. Its Russian Message states that an area object's reference must be to VE.
 */
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    public class AreaReferenceType : Errors.Error
    {
        public AreaReferenceType(FSPT fSPT)
        {
            FSPT = fSPT;
        }
        public AreaReferenceType()
        {
        }

        public readonly FSPT FSPT;
        public override string No => "0";
        public override string Descripton => string.Empty;
        public override string Message => "Для площадного обьекта ссылка должна быть на VE";
        public override string Solution => string.Empty;
        public override Errors.Cat Cat => Errors.Cat.C;
        /// <summary>
        /// Shows the single stored pointer through its own ToString. The parameterless constructor
        /// leaves FSPT null.
        /// </summary>
        public override string ObjectsText => FSPT.ToString();
        public override string XmlMessage => string.Empty;
        public override string XmlReference => string.Empty;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
