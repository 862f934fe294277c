/*
 * Builds an edge's geometry from its node pointers and coordinates, recording topology errors
 * along the way. Analize calls CheckVrpts first, which resolves up to two VRPTS names in the tree
 * into v1 and v2. CheckVrptsFeatures then reads TOPI to take the nodes' points into b and e.
 * CheckGeometry joins b, the SG2D coordinates and e. All three share these fields, so they must
 * run in that order on one instance.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Object.Spatial;
using S57Lib.Object.SpatialError;
using S57Lib.Object.SpatialError.VE;
using S57Lib.Object.SpatialError.VI;
using S57Lib.S57DocumentError;

namespace S57Lib.Object.SpatialAnalizer
{
  public class VEAnalizer : VRIDAnalizer
  {
    /// <summary>
    /// Resolved nodes, v1 from the first pointer and v2 from the second; a pointer that fails to
    /// resolve leaves its field unset.
    /// </summary>
    VRID v1, v2;
    /// <summary>
    /// Points taken from the node geometries; CheckGeometry puts whichever is non-null at the start
    /// and end of the coordinate list.
    /// </summary>
    private Point b, e;
    public VEAnalizer(VRID vRID) : base(vRID)
    {
    }

    public override bool CheckVrpts()
    {
      if (vRID.VRPTS == null) return true;
      if (vRID.VRPTS.Count > 2) throw new System.NotImplementedException();
      bool f = true;
      for (int i = 0; i < vRID.VRPTS.Count; i++)
      {
        if (!vRID.S57Tree.VRIDS.ContainsKey(vRID.VRPTS[i].NAME))
        {
          // Only one CurveBoundaryPoints is kept per edge, however many pointers fail to resolve.
          if (vRID.Errors.FirstOrDefault(e => e is CurveBoundaryPoints) == null)
          {
            vRID.Errors.Add(new CurveBoundaryPoints
            {
              VRID = vRID,
            });
          }

          // The loop continues so every pointer is examined, but the method still returns false.
          f = false;
          continue;
        }
        //поиск объекта на который ссылается ссылка
        VRID jj = vRID.S57Tree.VRIDS[vRID.VRPTS[i].NAME];
        // A non-VC target gets one GeomRefNotConnNode per edge, holding the first bad RCNM, and is
        // still stored in v1 or v2. A VI target also gets an IsolatedNodeIsConnected that collects
        // every edge referencing it.
        if (vRID.VRPTS[i].NAME.RCNM != RCNM.VC)
        {
          var t = vRID.Errors.FirstOrDefault(e => e is GeomRefNotConnNode);
          if (t == null)
          {
            t = new GeomRefNotConnNode
            {
              VRID = vRID,
              RCNM = vRID.VRPTS[i].NAME.RCNM
            };
            vRID.Errors.Add(t);
          }
          if (vRID.VRPTS[i].NAME.RCNM == RCNM.VI)
            if (jj.Errors.FirstOrDefault(e => e is IsolatedNodeIsConnected) is not IsolatedNodeIsConnected g)
            {
              g = new IsolatedNodeIsConnected
              {
                VRID = jj,
                VRIDRelatedObjects =
             new List<VRID> { vRID }
              };
              jj.Errors.Add(g);
            }
            else
            {
              g.VRIDRelatedObjects.Add(vRID);
            }
        }
        if (i == 0)
          v1 = jj;
        else
          v2 = jj;
      }
      return f;
    }

    public override bool CheckVrptsFeatures()
    {
      if (vRID.VRPTS?.Count > 1)
      {
        if (vRID.VRPTS[0].TOPI == TOPI.B && vRID.VRPTS[1].TOPI == TOPI.E)
        {
          // A node whose geometry is not a Point stops analysis with false.
          if (v1.Geometry is Point p) b = p; else return false;
          if (v2.Geometry is Point p2) e = p2; else return false;
          return true;
        }
        else if (vRID.VRPTS[0].TOPI == TOPI.E && vRID.VRPTS[1].TOPI == TOPI.B)
        {
          // The order is flagged, but the points are still taken in pointer order, so b comes from
          // the E node and the line runs from the first pointer to the second.
          vRID.Errors.Add(new EndNodeReferencedFirst { VRID = vRID });
          if (v1.Geometry is Point p1) b = p1; else return false;
          if (v2.Geometry is Point p2) e = p2; else return false;
          return true;
        }
        else
        {
          // Any other TOPI pair, for example B then B, is flagged, and the first node is still
          // used as b.
          vRID.Errors.Add(new CurveBoundaryPoints { VRID = vRID });
          if (v1.Geometry is Point p1) b = p1; else return false;
          if (v2.Geometry is Point p2) e = p2; else return false;
          return true;
        }
      }
      else if (vRID.VRPTS?.Count == 1)
      {
        // With a single pointer, TOPI E places its point at the end and anything else places it at
        // the start.
        vRID.Errors.Add(new CurveBoundaryPoints { VRID = vRID });
        if (vRID.VRPTS[0].TOPI == TOPI.E)
        {
          vRID.Errors.Add(new EndNodeReferencedFirst { VRID = vRID });
          if (v1.Geometry is Point p1) e = p1; else return false;
        }
        else
        {
          if (v1.Geometry is Point p1) b = p1; else return false;
        }
        return true;
      }
      // A null or empty VRPTS is flagged but returns true, so the geometry comes from SG2DS alone.
      vRID.Errors.Add(new CurveBoundaryPoints { VRID = vRID });
      return true;
    }
    public override bool CheckGeometry()
    {
      List<Coordinate> c = new List<Coordinate>();
      if (b != null)
        c.Add(b.Coordinate);
      if (vRID.SG2DS != null)
      {
        // An oversized list is flagged but all its coordinates are still used.
        if (vRID.SG2DS.Count > 12375)
        {
          vRID.Errors.Add(new TooBigSizeSG2D
          {
            VRID = vRID
          });
        }
        foreach (SG2D s in vRID.SG2DS)
          c.Add((Coordinate)s);
      }
      if (e != null)
        c.Add(e.Coordinate);
      // With fewer than two coordinates no geometry is set.
      if (c.Count < 2)
        return false;
      // A closed list of two coordinates, such as b and e both at (0,0) with no SG2D, becomes a
      // Point. Three or more become a LinearRing.
      if (c[0].Equals2D(c[^1]))
      {
        if (c.Count < 3)
        {
          vRID.Geometry = new Point(c[0]);
          return true;
        }
        LinearRing pointF = new LinearRing(c.ToArray());
        // The geometry is assigned even when it proves invalid; only the return value reports it.
        vRID.Geometry = pointF;
        if (pointF.IsValid)
        {
          return true;
        }
        return false;
      }
      LineString pointf = new LineString(c.ToArray());
      vRID.Geometry = pointf;
      if (pointf.IsValid)
      {
        return true;
      }
      return false;
    }
  }
}
