/*
 * Looks up the DSID's AGEN number in Agency.Producers and reports InvalidProducingAgency in two
 * cases. If no producer has that number, the error names it unknown agency; if the producer found
 * is marked not valid, it is named by its own name. A valid producer, or a missing DSID, adds
 * nothing.
 */
using S57Lib.Errors;
using S57Lib.S57Attribute;

namespace S57Lib.S57DocumentAnalizer
{
    public class InvalidProducingAgency : DocumentAnalizer
    {
        public InvalidProducingAgency(S57Tree s57Tree) : base(s57Tree) { }

        public override bool Analize()
        {
            if (S57Tree.DSID == null) 
                return true;

            Agency.Producer? producer = Agency.Producers.FirstOrDefault(p => p.Num == S57Tree.DSID.AGEN);

            if(producer == null)
            {
                S57Tree.Errors.Add(new S57DocumentError.InvalidProducingAgency() { DSID = S57Tree.DSID, Num = S57Tree.DSID.AGEN, ProducerName = "unknown agency" });
            }
            else if (!producer.Valid)
            {
                S57Tree.Errors.Add(new S57DocumentError.InvalidProducingAgency() { DSID = S57Tree.DSID, Num = S57Tree.DSID.AGEN, ProducerName = producer.Name });
            }

            return true;
        }
    }
}
