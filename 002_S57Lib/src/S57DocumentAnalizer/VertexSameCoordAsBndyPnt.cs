/*
 * For each vector record with both pointer and coordinate lists, looks up the records named by its
 * first two VRPTS entries. It reports those whose point coordinate equals any of the record's SG2D
 * coordinates, with one error per record listing the matching boundary records.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;

namespace S57Lib.S57DocumentAnalizer
{
  public class VertexSameCoordAsBndyPnt : DocumentAnalizer
  {
    public VertexSameCoordAsBndyPnt(S57Tree s57Tree) : base(s57Tree)
    { }


    public override bool Analize()
    {
      foreach (VRID vrid in S57Tree.VRIDS.Values)
      {
        if (vrid.VRPTS is null)
          continue;

        if (vrid.SG2DS is null)
          continue;

        List<VRID> errorsV = new();

        if (vrid.VRPTS.Count > 0)
        {
          // Pointers to names missing from VRIDS, or to records without point geometry, are
          // ignored.
          if (S57Tree.VRIDS.ContainsKey(vrid.VRPTS[0].NAME))
          {
            VRID v1 = S57Tree.VRIDS[vrid.VRPTS[0].NAME];
            if (v1.Geometry is Point p1)
            {
              foreach (SG2D sg2d in vrid.SG2DS)
              {
                // The loop stops at the first match, so each pointer adds its record at most once.
                if (p1.Coordinate.Equals(sg2d))
                {
                  errorsV.Add(v1);

                  break;
                }
              }
            }
          }
        }

        if (vrid.VRPTS.Count > 1)
        {
          if (S57Tree.VRIDS.ContainsKey(vrid.VRPTS[1].NAME))
          {
            VRID v2 = S57Tree.VRIDS[vrid.VRPTS[1].NAME];
            if (v2.Geometry is Point p2)
            {
              foreach (SG2D sg2d in vrid.SG2DS)
              {
                if (p2.Coordinate.Equals(sg2d))
                {
                  errorsV.Add(v2);

                  break;
                }
              }
            }
          }
        }

        if (errorsV.Count > 0)
        {
          // Distinct removes the duplicate when both pointers name the same record.
          S57Tree.Errors.Add(new S57DocumentError.VertexSameCoordAsBndyPnt() { VRID = vrid, VRIDRelatedObjects = errorsV.Distinct().ToList() });
        }
      }

      return true;
    }
  }
}
