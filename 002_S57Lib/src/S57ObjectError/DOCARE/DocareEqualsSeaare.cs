/*
 * Describes the topology finding where a DOCARE has exactly the same geometry as a SEAARE. It is
 * grouped under Feature_and_Geometry_Entries and has no per-occurrence data.
 */
using S57Lib.Errors;

namespace S57Lib.S57ObjectError.DOCARE
{
    public class DocareEqualsSeaare : Error
    {
        public override string No => "1577";
        public override string Descripton => "For each DOCARE feature object which EQUALS a SEAARE feature object.";
        public override string Message => "DOCARE object equals SEAARE object.";
        public override string XmlMessage => "DOCARE geometry equals SEAARE geometry.";
        public override string XmlReference => $"S-58, Ed. 6.1.0, check {No}\nS-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 4.6.6.3";
        /// <summary>
        /// The suggested solution points at the SEAARE, not the DOCARE, as the object to amend or
        /// remove.
        /// </summary>
        public override string Solution => "Amend or remove SEAARE object as required.";
        public override Cat Cat => Cat.W;
        public override Category Category => Category.Topology;
        public override Group Group => Group.Feature_and_Geometry_Entries;
    }
}
