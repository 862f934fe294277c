/*
 * Describes the finding where a one-way DWRTCL has an ORIENT that differs from the line's bearing
 * by more than 5 degrees. It stores the encoded and computed directions, which XmlMessage formats
 * with Direction.Format each time it is read.
 */
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57ObjectError.DWRTCL
{
    public class DwrtclOrient : Error
    {
        public override string No => "1694";
        public override string Descripton => "For each DWRTCL feature object where ORIENT is notNull AND TRAFIC is Equal to 1 (inbound) OR 2 (outbound) OR 3 (one-way) AND the bearing of the line is more than 5 degrees Greater than OR Less than the value of ORIENT.";
        public override string Message => "One way DWRTCL object where ORIENT does not correspond to the bearing of the line.";
        public override string XmlMessage => $"The digitising direction {Direction.Format(Calculated)} does not match that specified by ORIENT {Direction.Format(Present)}.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.2.2.2";
        public override string Solution => "Populate an appropriate value of ORIENT for the DWRTCL object consistent with the geometry of the object.";
        public override Cat Cat => Cat.C;
        public override Category Category => Category.Topology;
        /// <summary>
        /// Present holds the ORIENT value and Calculated holds the digitising direction. Both
        /// default to 0 and can be set publicly, so they must be assigned before XmlMessage is read
        /// to report real bearings.
        /// </summary>
        public double Present { get; set; }
        public double Calculated { get; set; }

    }
}
