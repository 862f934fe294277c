
/*
 * Reports every vector record other than an edge (RCNM VE) that carries VRPT pointers.
 */
namespace S57Lib.S57DocumentAnalizer;

public class NonEdgeRecordVRPT : DocumentAnalizer
{
    public NonEdgeRecordVRPT(S57Tree s57Tree) : base(s57Tree)
    {
    }

    public override bool Analize()
    {
        var nonEdgeVRIDs = S57Tree.VRIDS.Values.Where(v => v.RCNM != Object.RCNM.VE);

        foreach (var v in nonEdgeVRIDs)
        {

            // A null VRPTS list counts as empty. The error goes on the record's own Errors list,
            // not S57Tree.Errors.
            if (v.VRPTS?.Count > 0)
            {
                v.Errors.Add(new S57DocumentError.NonEdgeRecordVRPT(){VRID = v});
            }
        }

        return true;

    }
}
