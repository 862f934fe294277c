/*
 * Reports S-58 check 67a: a feature whose class, attribution and geometry all match another
 * feature. The class holds no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class DuplicateFeatures : Error
    {
        public override string No => "67a";

        public override string Descripton => "For each feature object where the object class, attribution and geometry is identical to another feature object.";

        public override string Message => "Duplicate object exists.";

        public override string XmlMessage => "The feature's class name, attribution and geometry are idential to another feature.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 67a";

        /// <summary>
        /// Removing one copy resolves it, because the two are identical in every compared respect.
        /// </summary>
        public override string Solution => "Remove duplicate object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;
    }
}
