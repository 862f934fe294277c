/*
 * Reports S-58 check 1807: a BOYXXX, LITVES, LITFLT or mooring MORFAC that lies on an always-dry
 * supporting feature. No state is kept.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    public class FloatingAtonOnLand : Error
    {
        public override string No => "1807";

        /// <summary>
        /// MORFAC counts only when CATMOR is 7, and the covering object must have WATLEV 2. For
        /// example, a mooring buoy on an LNDARE with WATLEV 2 is reported.
        /// </summary>
        public override string Descripton => "For each BOYXXX, LITVES, LITFLT feature object OR MORFAC feature object where CATMOR is Equal to 7 (mooring buoy) which is COVERED_BY a FLODOC, HULKES, LNDARE, PONTON or SLCONS feature object where WATLEV is Equal to 2 (always dry).";

        public override string Message => "A floating navigational aid captured over land.";

        public override string XmlMessage => "A floating aid to navigation is situated on land.";

        public override string XmlReference => "S-58, Ed. 6.1.0, check 1807";

        public override string Solution => "Reposition object over water feature.";

        public override Cat Cat => Cat.W;

        public override Category Category => Category.Topology;

        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
