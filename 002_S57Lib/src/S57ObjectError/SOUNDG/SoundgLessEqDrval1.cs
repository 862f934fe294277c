/*
 * Describes check 1768, a sounding at or above the DRVAL1 of its bathymetric area. Descripton and
 * Message take their comparison word from LessOrEqual, which depends on ErrorNumber. The 1768a and
 * 1768b subclasses override those texts with fixed strings of their own.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SOUNDG
{
    public class SoundgLessEqDrval1 : Error
    {
        /// <summary>
        /// Undefined is a third value, and LessOrEqual treats it the same as No1768b.
        /// </summary>
        internal enum Number { No1768a, No1768b, Undefined }
        /// <summary>
        /// The field has no initializer, so it starts at No1768a, the enum's first (zero) member,
        /// and LessOrEqual gives "equal to" until other code assigns a value.
        /// </summary>
        internal Number ErrorNumber;
        public override string No => "1768";
        public override string Descripton => "For each SOUNDG feature object where the depth value is " + LessOrEqual + " the DRVAL1 of the DEPARE feature object it is WITHIN (unless the DEPARE is an isolated shallow area).";
        public override string Message => "SOUNDG object with depth " + LessOrEqual + " the DRVAL1 value of the underlying DEPARE or DRGARE object.";
        public override string XmlMessage => "Sounding value is less than or equal to the DRVAL1 of the covering bathymetric area.";
        public override string XmlReference => "S-58, Ed. 6.1.0, check 1768\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";
        /// <summary>
        /// Cites the split checks 1768a and 1768b, while XmlReference above cites the single check
        /// 1768.
        /// </summary>
        public override string XmlReferenceNew => "S-58, Ed. 7.0.0, check 1768a and 1768b\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 5.3";
        public override string Solution => "Amend bathymetry accordingly.";
        public override Cat Cat => Cat.E;
        public override Category Category => Category.Bathymetry;
        /// <summary>
        /// Example: ErrorNumber = No1768b gives "less than", so Descripton reads "is less than the
        /// DRVAL1"; No1768a gives "equal to".
        /// </summary>
        internal string LessOrEqual => ErrorNumber != Number.No1768a ? "less than" : "equal to";
    }
}
