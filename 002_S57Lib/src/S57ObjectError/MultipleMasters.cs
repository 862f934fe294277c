/// <summary>
/// 89b Multiple masters.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Multiple masters.</summary>
    public class MultipleMasters : Error
    {
        public override string No => @"89b";

        /// <summary>
        /// A slave with exactly one master passes. Two or more masters trigger the error.
        /// </summary>
        public override string Descripton => @"For each slave object which is referenced by more than one master object.";

        public override string Message => @"Slave object has more than one master.";

        public override string XmlMessage => @"Feature is a slave to multiple master features.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 89b
S-57, Ed. 3.1, Part 3 § 6.3
S-57 ENC Product Specification, Ed. 2.0, § 3.9
S-57 Use of the Object Catalogue for ENC, Ed. 3.1.0, § 12.1.2";

        /// <summary>
        /// Removing extra masters until one remains clears the condition, since the check fires
        /// only above one master.
        /// </summary>
        public override string Solution => @"Remove incorrect master from slave object.";

        public override Cat Cat => Cat.C;

        /// <summary>
        /// Reported under Category.Relationship, unlike the topology and attribute checks beside
        /// it.
        /// </summary>
        public override Category Category => Category.Relationship;

    } // MultipleMasters
} // S57Lib.S57ObjectError
