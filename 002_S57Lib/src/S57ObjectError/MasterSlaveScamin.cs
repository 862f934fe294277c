/// <summary>
/// 1803 Different SCAMIN.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Different SCAMIN.</summary>
    public class MasterSlaveScamin : Error
    {
        public override string No => @"1803";

        /// <summary>
        /// The test is made per relationship. It matches when the feature objects a relationship
        /// references do not all carry the same SCAMIN value.
        /// </summary>
        public override string Descripton => @"For each Master to Slave relationship where referenced feature objects have been populated with different values of SCAMIN.";

        public override string Message => @"Objects which are in a Master to Slave relationship with different values of SCAMIN.";

        public override string XmlMessage => @"Master and slave features have different values for SCAMIN.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1803";

        public override string Solution => @"Amend values of SCAMIN to agree.";

        /// <summary>
        /// Cat is fixed at W. This class has no Group or MaxVldNum override, so the inherited
        /// values apply.
        /// </summary>
        public override Cat Cat => Cat.W;

        public override Category Category => Category.Attribute;

    } // MasterSlaveScamin
} // S57Lib.S57ObjectError
