/*
 * Gives feature classes two sector limits, with default members that report whether either limit
 * is set and whether the limits enclose no distinct sector.
 */
namespace S57Lib.S57Objects
{
    internal interface ISectr
    {
        /// <summary>
        /// Sector limit one
        /// </summary>
        double? SECTR1 { set; get; }
        /// <summary>
        /// Sector limit two
        /// </summary>
        double? SECTR2 { set; get; }

        public bool NoDiff()
        {
            // For example, 0 and 360 in either order, or two equal values, give true; a missing
            // limit gives false.
            if (SECTR1 != null && SECTR2 != null && (SECTR1 == 0 && SECTR2 == 360 || SECTR2 == 0 && SECTR1 == 360 || SECTR1 == SECTR2))
                return true;
            else
                return false;
        }

        public bool IsSector => SECTR1 != null || SECTR2 != null;
    }
}
