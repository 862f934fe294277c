/*
 * Describes the WRECKS sounding checks that compare VALSOU with the depth range of the DEPARE or
 * DRGARE area underneath, with one error type per EXPSOU case: 1 within the range, 2 shoaler, 3
 * deeper. All five give the same Solution text, use Cat.E and fall in the Bathymetry category. The
 * last type is abstract. It fixes the number, XML message and reference for the deeper-than-DRGARE
 * case and leaves its other members overridable. WrecksExpsou3Depare is internal, while the others
 * are public.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.WRECKS
{
    public class WrecksExpsou1Depare : Error
    {
        public override string No => "1659a";
        /// <summary>
        /// Example: VALSOU 5 over a DEPARE with DRVAL1 5 and DRVAL2 10 is reported, because 5 is
        /// not above DRVAL1. VALSOU 7 in the same area passes.
        /// </summary>
        public override string Descripton => 
            @"For each WRECKS feature object where VALSOU is Known AND EXPSOU is Equal to 1 (within the range of depth of the surrounding depth area) OR is not Present AND VALSOU is Less than or equal to the DRVAL1 OR Greater than DRVAL2 of the DEPARE feature object it OVERLAPS OR is COVERED_BY.";
        public override string Message => @"VALSOU for WRECKS object with EXPSOU = 1 or not present is outside of the range of the underlying DEPARE object.";
        public override string XmlMessage => "VALSOU is outside of the range of the overlapping DEPARE.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1659a
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.2.1";

        public override string Solution => "Populate an appropriate value of EXPSOU for the WRECKS object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
    
    public class WrecksExpsou1Drgare : Error
    {
        public override string No => "1659b";
        /// <summary>
        /// Compared with the DEPARE rule, this one also needs a known DRVAL2 that differs from
        /// DRVAL1, so a DRGARE with DRVAL1 and DRVAL2 both 8 is never tested here.
        /// </summary>
        public override string Descripton => 
            @"For each WRECKS feature object where VALSOU is Known AND EXPSOU is Equal to 1 (within the range of depth of the surrounding depth area) OR is not Present AND VALSOU is Less than or equal to the DRVAL1 OR Greater than DRVAL2 of the DRGARE feature object it OVERLAPS OR is COVERED_BY AND DRVAL2 is Known AND Not equal to DRVAL1.";
        public override string Message => @"VALSOU for WRECKS object with EXPSOU = 1 or not present is outside of the range of the underlying DRGARE object.";
        public override string XmlMessage => "VALSOU is outside of the range of the overlapping DRGARE.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1659b
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.2.1";

        public override string Solution => "Populate an appropriate value of EXPSOU for the WRECKS object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
    
    public class WrecksExpsou2Bathy : Error
    {
        public override string No => "1660";
        /// <summary>
        /// The leading space of the second literal keeps "DEPARE" and "or" apart after the + join.
        /// Example: EXPSOU 2 with VALSOU 12 over DRVAL1 10 is reported, while VALSOU 10 or less
        /// passes.
        /// </summary>
        public override string Descripton => 
            @"For each WRECKS feature object where VALSOU is Known AND EXPSOU is Equal to 2 (shoaler than the range of depth of the surrounding depth area) AND VALSOU is Greater than the DRVAL1 of the DEPARE" +
            " or DRGARE feature object it OVERLAPS OR is COVERED_BY AND DRVAL1 is Known.";
        public override string Message => @"WRECKS object where EXPSOU = 2 and VALSOU is greater than the DRVAL1 of the underlying DEPARE/DRGARE object.";
        public override string XmlMessage => "EXPSOU = 2 (shoaler than the range of depth of the surrounding depth area) and" +
                                             " VALSOU is greater than the DRVAL1 of the overlapping DEPARE or DRGARE.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1660
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.2.1";

        public override string Solution => "Populate an appropriate value of EXPSOU for the WRECKS object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
    
    internal class WrecksExpsou3Depare : Error
    {
        public override string No => "1661a";
        /// <summary>
        /// For EXPSOU 3, VALSOU 10 over a DEPARE with DRVAL2 10 is reported, because less than or
        /// equal includes the boundary; VALSOU 11 passes.
        /// </summary>
        public override string Descripton => "For each WRECKS feature object where VALSOU is Known AND EXPSOU "+
            " is Equal to 3 (deeper than the range of depth of the surrounding depth area) AND VALSOU is Less than or equal to DRVAL2 of the DEPARE feature object it OVERAPS OR is COVERED_BY AND DRVAL2 is Known.";
        public override string Message => @"WRECKS object where EXPSOU = 3 and VALSOU is less than DRVAL2 of the underlying DEPARE object.";
        public override string XmlMessage => "EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) and VALSOU is less than or within the depth range of the overlapping DEPARE.";

        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1661a
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.2.1";

        public override string Solution => "Populate an appropriate value of EXPSOU for the WRECKS object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }

    public abstract class WrecksExpsou3Drgare : Error
    {
        /// <summary>
        /// Each subclass instance starts with SpecialTitle set to "WrecksExpsou3Drgare" through
        /// nameof, so the variants share one title whatever their own class names are.
        /// </summary>
        public WrecksExpsou3Drgare() => SpecialTitle = nameof(WrecksExpsou3Drgare);
        /// <summary>
        /// Sealed, so every subclass reports under the combined numbers 1661b and 1661c and cannot
        /// change them. The same holds for XmlMessage and XmlReference below.
        /// </summary>
        public sealed override string No => "1661b and 1661c";

        public sealed override string XmlMessage => "EXPSOU = 3 (deeper than the range of depth of the surrounding depth area) and VALSOU is less than or within the depth range of the overlapping DRGARE.";

        public sealed override string XmlReference => @"S-58, Ed. 6.1.0, checks 1661b and 1661c
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 6.2.1";

        /// <summary>
        /// Unlike the three sealed members, Solution, Cat and Category can still be overridden by
        /// subclasses.
        /// </summary>
        public override string Solution => "Populate an appropriate value of EXPSOU for the WRECKS object.";

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Bathymetry;
    }
}
