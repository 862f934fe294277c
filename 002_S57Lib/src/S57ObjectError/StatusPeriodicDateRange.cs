/*
 * Warns when a Group 2 feature has STATUS 5 but lacks PERSTA or PEREND. Every member returns a
 * constant, and the Group override files it under feature and geometry entries.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class StatusPeriodicDateRange : Error
    {
        public override string No => "1516";
        public override string Descripton => @"For each Group 2 feature object with allowable attributes STATUS, PEREND and PERSTA, where STATUS includes 5 (periodic/intermittent) AND PEREND or PERSTA are Null OR not Present.";
        public override string Message => @"PEREND or PERSTA not populated where STATUS = 5.";
        public override string XmlMessage => @"STATUS has a value of 5 (periodic/intermittent) and PERSTA or PEREND are not encoded.";
        public override string XmlReference => @"S-58, Ed. 6.1.0, check 1516
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 2.1.5.1";
        /// <summary>
        /// Offers two ways out, filling the period attributes or dropping the periodic status,
        /// matching the two sides of the condition in Descripton.
        /// </summary>
        public override string Solution => "Populate PEREND or PERSTA with values or remove STATUS = 5 (periodic/intermittent).";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Attribute;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
