/*
 * Looks for COALNE edges with CATCOA 7 that are not accounted for by land. Each such edge is
 * skipped if it coincides with any LNDARE or with any area VEGATN whose CATVEG includes 7.
 * Otherwise it is tested against the tree's combined LndareGeometry, and a CoalneMangrove error is
 * recorded when that geometry is unusable or does not cover the edge.
 */
using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.COALNE_NS
{
	public class CoalneMangrove : DocumentAnalizer
	{
		public CoalneMangrove(S57Tree s57Tree) : base(s57Tree)
		{
		}

		public override bool Analize()
		{
			// Groups the edge references of each COALNE with CATCOA 7 by edge name, keeping the
			// owners so that an error lists every such line sharing that edge.
			var dr = S57Tree.S57Objects
				.Where(s => (s as S57Lib.S57Objects.COALNE)?.CATCOA == 7)
				.SelectMany(s => s.FRID.FSPTS,
					(s, f) => new { f.NAME, OWNER = s })
				.Where(a => a.NAME.RCNM == RCNM.VE)
				.GroupBy(a => a.NAME);
			var lndareEnumerable = S57Tree.S57Objects.OfType<LNDARE>();
			// A VEGATN counts only as an area whose CATVEG list includes 7; a null list excludes
			// it.
			var vegatnEnumerable = S57Tree.S57Objects
				.OfType<VEGATN>()
				.Where(v => v.FRID.PRIM == PRIM.A)
				.Where(v => v.CATVEG != null && v.CATVEG.Contains<int>(7));
			foreach (var verids in dr)
			{
				var isCoincident = false;
				VRID vrid;
				// An edge that coincides with any LNDARE is accepted and skips every later test.
				foreach (var lndare in lndareEnumerable)
				{
					if (Coincident.IsCoincident(verids.Key, lndare.FRID))
					{
						isCoincident = true;
						break;
					}
				}
				if (isCoincident)
				{
					continue;
				}
				foreach (var lndare in vegatnEnumerable)
				{
					if (Coincident.IsCoincident(verids.Key, lndare.FRID))
					{
						isCoincident = true;
						break;
					}
				}
				if (isCoincident)
				{
					continue;
				}
				vrid = S57Tree.VRIDS[verids.Key];
				// When land geometry is null or invalid, no coverage test is possible, so the
				// whole edge is reported.
				if (S57Tree.LndareGeometry?.IsValid != true)
				{
					S57Tree.Errors.Add(new S57Lib.S57DocumentError.COALNE.CoalneMangrove
					{
						VRID = vrid,
						RelatedObjects = verids.Select(x => x.OWNER).ToList()
					});
				}
				else if (!vrid.Geometry.CoveredBy(S57Tree.LndareGeometry))
				{
					// If the edge runs partly along land, each line piece left outside land is
					// cloned at that piece's centroid to mark where the error lies; any other
					// uncovered case reports the whole edge.
					if (vrid.Geometry.Intersects(S57Tree.LndareGeometry) &&
					    vrid.Geometry.Intersection(S57Tree.LndareGeometry).Dimension == Dimension.Curve)
					{
						var g = vrid.Geometry.Difference(S57Tree.LndareGeometry);
						var vrids = new List<VRID>();
						if(g is LineString)
						{
							vrids.Add(vrid.CloneForXml(g.Centroid.Coordinate));
						}
						else if(g is MultiLineString multi)
						{
							foreach (var geometry in multi)
							{
								vrids.Add(vrid.CloneForXml(((LineString)geometry).Centroid.Coordinate));
							}
						}
						S57Tree.Errors.Add(new S57Lib.S57DocumentError.COALNE.CoalneMangrove
						{
							VRIDS = new Tuple<VRID, List<VRID>>(vrid, vrids),
							RelatedObjects = verids.Select(x => x.OWNER).ToList()
						});
					}
					else
					{
						S57Tree.Errors.Add(new S57Lib.S57DocumentError.COALNE.CoalneMangrove
						{
							VRID = vrid,
							RelatedObjects = verids.Select(x => x.OWNER).ToList()
						});
					}
				}
			}

			return true;
		}
	}
}
