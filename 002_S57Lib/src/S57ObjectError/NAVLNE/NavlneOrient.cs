/*
 * Describes check 1789b, for a NAVLNE whose digitised bearing strays from ORIENT. Unlike its
 * static siblings, it carries two values that the caller sets. XmlMessage is rebuilt from them on
 * each read, so Present and Calculated must be assigned before the message is taken.
 */
using S57Lib.Errors;
using S57Lib.Geomery;

namespace S57Lib.S57ObjectError.NAVLNE
{
    public class NavlneOrient : Error
    {
        public override string No => "1789b";

        /// <summary>
        /// For example, ORIENT = 45 accepts bearings from 40 to 50 and, through the reciprocal 225,
        /// from 220 to 230. A bearing of 52 falls outside both ranges.
        /// </summary>
        public override string Descripton => "For each NAVLNE feature object where ORIENT is notNull AND the bearing of the line is more than " +
            "5 degrees Greater than OR Less than the value (or reciprocal value) of ORIENT.";

        public override string Message => "NAVLNE where the orientation of the geometry is not consistent with the value of ORIENT.";

        public override string XmlMessage => "The digitising direction " + Direction.Format(Calculated) + " does not match that " +
            "specified by ORIENT " + Direction.Format(Present) + " or its reciprocal.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1789b";

        public override string Solution => "Populate an appropriate value of ORIENT consistent with the geometry of the NAVLNE object.";

        public override Cat Cat => Cat.C;

        public override Category Category => Category.Topology;

        /// <summary>
        /// Present holds the ORIENT value and Calculated holds the bearing derived from geometry.
        /// Both default to 0 if never set, and each is passed through Direction.Format.
        /// </summary>
        public double Present { get; set; }
        public double Calculated { get; set; }
    }
}
