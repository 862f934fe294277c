/*
 * Reports an FFPT pointer whose target is missing. It identifies the owning record through the
 * inherited FRID and the target through the AGEN, FIDN and FIDS parts of LNAM.
 */
using S57Lib.Object;

namespace S57Lib.S57DocumentError.RelatedObjDoesntExist
{
    public class RelatedObjDoesntExistFFPT : RelatedObjDoesntExist
    {
        public override string XmlMessage => $"RCNM: {(int)FRID.RCNM}, RCID: {(int)FRID.RCID}. " +
                                             $"Field FFPT: related object ({ LNAM.AGEN},{LNAM.FIDN},{LNAM.FIDS}) does not exist.";

        public LNAM LNAM { get; set; }
    }
}
