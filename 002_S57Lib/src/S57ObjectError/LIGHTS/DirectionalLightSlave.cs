/*
 * Describes one validation finding for LIGHTS objects as a subclass of Error. Every member is an
 * expression-bodied override that returns a constant, so the class holds no state and each
 * instance reports the same number, texts, Cat and Category.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.LIGHTS
{
public class DirectionalLightSlave : Error
{
    /// <summary>
    /// The check number is kept as a string, like the No of every other Error subclass here.
    /// </summary>
    public override string No => "1794";
    public override string Descripton => "For each LIGHTS feature object where CATLIT is equal to 1 (directional function) OR 16 (moiré effect) AND is a slave in a Master to Slave relationship AND the master feature object is any of BOYXXX, LITVES, LITFLT or MORFAC (where CATMOR is Equal to 7 (mooring buoy)).";
    public override string Message => "Directional light is a slave to a BOYXXX, LITVES LITFLT,MORFAC object (with CATMOR = 7 (mooring buoy)) master object.";
    public override string XmlMessage => "Directional LIGHTS is a slave to a BOYXXX, LITVES, LITFLT or MORFAC with CATMOR = 7 (mooring buoy).";
    public override string XmlReference => "S-58, Ed. 6.1.0, check 1794";
    public override string Solution => "Amend master to a logical object or remove value of CATLIT for LIGHTS object.";
    public override Cat Cat => Cat.E;

    public override S57Lib.Errors.Category Category => S57Lib.Errors.Category.Attribute;
}
}
