/*
 * Describes the error for an update pointer that does not resolve to a valid record and index. It
 * optionally keeps the unresolved FSPT and shows it as its object text. It uses No "0" and leaves
 * its XML texts empty.
 */
using S57Lib.Object.Feature;

namespace S57Lib.Object.FeatureError
{
    public class FSPTNullReference : Errors.Error
    {
        /// <summary>
        /// Only the constructor can set this property. The parameterless constructor leaves it
        /// null.
        /// </summary>
        public FSPT FSPT { get; private set; }
        public FSPTNullReference(FSPT fSPT)
        {
            FSPT = fSPT;
        }
        public FSPTNullReference()
        {
        }
        public override string No => "0";
        public override string Descripton => "For each of the following fields FFPT, FSPT or VRPT where the update pointer index does not refer to a valid record NAME and index.";
        public override string Message => "Update pointer index does not refer to a valid record NAME and index for FFPT, FSPT or VRPT.";
        public override string Solution => "Ensure update pointer index refers to a valid record NAME and index.";
        public override Errors.Cat Cat => Errors.Cat.C;
        public override string ObjectsText => FSPT.ToString();
        public override string XmlMessage => string.Empty;
        public override string XmlReference => string.Empty;
        public override Errors.Category Category => Errors.Category.Topology;
    }
}
