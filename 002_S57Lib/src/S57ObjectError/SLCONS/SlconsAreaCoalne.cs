/*
 * Constant texts for the two parts of check 51. Part 51b covers a COALNE coinciding with an area
 * SLCONS inside LNDARE whose WATLEV is 1, 2 or absent; part 51a covers a COALNE coinciding with
 * any line SLCONS. Both are Cat.W topology reports and hold no state.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.SLCONS
{
    public class SlconsAreaCoalne : Error
    {
        public override string No => "51b";

        /// <summary>
        /// A missing WATLEV counts the same as 1 or 2, so an area SLCONS with no WATLEV is still
        /// reported.
        /// </summary>
        public override string Descripton =>
            "For each COALNE feature object which is COINCIDENT with a SLCONS feature object " +
            "of geometric primitive area where WATLEV is Equal to 1 " +
            "(partly submerged at high water) OR 2 (always dry) OR is not Present that is " +
            "WITHIN a LNDARE feature object of geometric primitive area.";

        public override string Message => "COALNE and SLCONS with illogical values of WATLEV overlap.";

        public override string XmlMessage => "SLCONS area with WATLEV = 1 (partly submerged at high water) or 2 (always dry) " +
                                             "or not defined shares geometry with a COALNE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 51b";

        public override string Solution => "Amend objects so that they do not overlap or amend WATLEV values.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }

    /// <summary>
    /// The line case has no WATLEV condition: any coincident line SLCONS is reported.
    /// </summary>
    public class SlconsLineCoalne : Error
    {
        public override string No => "51a";

        public override string Descripton =>
            "For each COALNE feature object which is COINCIDENT with a " +
            "SLCONS feature object of geometric primitive line.";

        public override string Message => "COALNE and SLCONS objects share an edge.";

        public override string XmlMessage => "SLCONS line shares geometry with a COALNE.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 51a";

        public override string Solution => "Amend objects so that they do not share an edge.";

        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
    }
}
