/*
 * Fixed texts for check 1791b, raised when a RECTRC with CATTRK = 1 has no coincident NAVLNE with
 * CATNAV = 3. All members are constant overrides of Error with no settable state, so one instance
 * serves any number of reports.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.RECTRC
{
    public class RectrcNotCoincidentNavlne : Error
    {
        /// <summary>
        /// A string because the identifier carries a letter suffix, as 1500b, 1673d and 1797_c do
        /// elsewhere in this document.
        /// </summary>
        public override string No => "1791b";

        public override string Descripton => "For each RECTRC feature object where CATTRK is Equal to 1 (based on a system of fixed marks) AND is not COINCIDENT with a NAVLNE where CATNAV is Equal to 3 (leading line bearing a recommended track).";

        public override string Message => "RECTRC object with CATTRK = 1 (based on a system of fixed marks) does not share the geometry of a NAVLNE object with CATNAV =3 (leading line bearing a recommended track).";

        public override string XmlMessage => "RECTRC with CATTRK = 1 (based on a system of fixed marks) is not coincident with a NAVLNE with CATNAV = 3 (leading line bearing a recommended track).";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1791b" + "\n" +
                                               "S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 10.1.1";

        public override string Solution => "Encode NAVLNE object with CATNAV = 3 (leading line bearing a recommended track) coincident with RECTRC object.";

        public override Cat Cat => Cat.E;
        public override Category Category => Category.Topology;
    }
}
