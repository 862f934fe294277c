/*
 * Reports a missing FSPT target. It identifies the owning record through FRID and the target
 * through NAME's RCNM and RCID.
 */
using S57Lib.Object;

namespace S57Lib.S57DocumentError.RelatedObjDoesntExist
{
    public class RelatedObjDoesntExistFSPT : RelatedObjDoesntExist
    {
        public override string XmlMessage => $"RCNM: {(int)FRID.RCNM}, RCID: {FRID.RCID}. " +
                                             $"Field FSPT: related object ({(int)NAME.RCNM},{NAME.RCID}) does not exist.";

        public NAME NAME { get; set; }
    }
}
