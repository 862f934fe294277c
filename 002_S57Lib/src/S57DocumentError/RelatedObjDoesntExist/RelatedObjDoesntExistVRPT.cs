/*
 * Reports a missing VRPT target for the vector record identified by VRID, printing Num as that
 * target.
 */
using S57Lib.Object;

namespace S57Lib.S57DocumentError.RelatedObjDoesntExist
{
    public class RelatedObjDoesntExistVRPT : RelatedObjDoesntExist
    {
        public uint Num;

        public override string XmlMessage => $"RCNM: {(int)VRID.RCNM}, RCID: {VRID.RCID}. " +
                                             $"Field VRPT: related object {Num} does not exist.";
    }
}
