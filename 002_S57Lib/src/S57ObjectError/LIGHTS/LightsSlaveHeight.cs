
/*
 * Holds the fixed report texts for S-58 check 1750, a LIGHTS object with HEIGHT that is the slave
 * of a buoy. All members return constants.
 */
namespace S57Lib.S57ObjectError.LIGHTS
{
    /// <summary>
    /// Check 1750
    /// </summary>
    public class LightsSlaveHeight : Errors.Error
    {
        public override string No { get { return "1750"; } }
        /// <summary>
        /// The condition depends on the master-slave link to a BOYXXX object and not only on the
        /// light's own attributes, and the XML text phrases it as a buoy master.
        /// </summary>
        public override string Descripton { get { return "For each LIGHTS feature object which is a slave to a BOYXXX feature object AND HEIGHT is Present."; } }
        public override string Message { get { return "HEIGHT populated for a LIGHTS object which is slave to a buoy object."; } }
        public override string XmlMessage { get { return "LIGHTS with HEIGHT has a buoy master."; } }
        public override string XmlReference { get { return "S-58, Ed. 6.1.0, check 1750\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.8.1"; } }
        public override string Solution { get { return "Remove HEIGHT from LIGHTS object."; } }
        public override Errors.Cat Cat { get { return Errors.Cat.E; } }
        public override Errors.Category Category { get { return Errors.Category.Attribute; } }
    }
}
