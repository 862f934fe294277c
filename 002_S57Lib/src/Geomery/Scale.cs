using System.Collections.Generic;

namespace S57Lib.Geomery
{
    public static class Scale
    {
        /// <summary>
        /// The standard compilation scales of S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0,
        /// § 2.2.6, Table 2.1.
        /// </summary>
        public static readonly HashSet<uint> PermittedCSCL = new HashSet<uint>
        {
            10000000, 3500000, 1500000, 700000, 350000, 180000, 90000, 45000, 22000, 12000, 8000, 4000, 3000, 2000, 1000,
        };
    }
}
