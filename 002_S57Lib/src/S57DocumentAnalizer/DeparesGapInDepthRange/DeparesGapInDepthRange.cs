/*
 * Checks edges shared by depth areas for depth ranges that leave a gap, and for contours whose
 * value lies inside a neighbouring area's range. Two dictionaries map edge names to their owners.
 * The first holds DEPAREs with at least one DRVAL and valid geometry. The second holds line
 * DEPCNTs with VALDCO and valid geometry. Each edge found in VRIDS and shared by at most two
 * DEPAREs is checked against both dictionaries.
 */
using S57Lib.Object;
using S57Lib.Object.Feature;
using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError.DeparesGapInDepthRange;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DeparesGapInDepthRange
{
	public class DeparesGapInDepthRange : DocumentAnalizer
	{
		public DeparesGapInDepthRange(S57Tree s57Tree) : base(s57Tree)
		{
		}

		public override bool Analize()
		{
			var dict = S57Tree.S57Objects.OfType<DEPARE>()
				.Where(d => d.DRVAL1 != null || d.DRVAL2 != null)
				.Where(s => s.FRID.Geometry?.IsValid == true)
				.SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, owner = s })
				.Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
				.GroupBy(a => a.FSPT.NAME)
				.ToDictionary(a => a.Key, a => a.ToList().Select(b => b.owner).ToList());

			var valdcoDict = S57Tree.S57Objects.OfType<DEPCNT>()
				.Where(d => d.VALDCO != null)
				.Where(s => s.FRID.PRIM == PRIM.L)
				.Where(s => s.FRID.Geometry?.IsValid == true)
				.SelectMany(s => s.FRID.FSPTS, (s, f) => new { FSPT = f, owner = s })
				.Where(a => a.FSPT.NAME.RCNM == RCNM.VE)
				.GroupBy(a => a.FSPT.NAME)
				.Where(a => a.Count() == 1)
				.ToDictionary(a => a.Key, a => a.ToList().Select(b => b.owner).ToList());

			foreach (var depare in dict)
			{
				if (!S57Tree.VRIDS.ContainsKey(depare.Key) || depare.Value.Count > 2)
				{
					continue;
				}

				var vrid = S57Tree.VRIDS[depare.Key];
				DEPARE lDepare = null;
				DEPARE rDepare = null;
				var hasLineString = false;
				// A line DEPARE among the owners ends the loop and excludes the edge; otherwise
				// the first area becomes lDepare and the second rDepare, so lDepare is set
				// whenever the checks below run.
				foreach (var d in depare.Value)
				{
					if (d.FRID.PRIM == PRIM.L)
					{
						hasLineString = true;
						break;
					}

					if (lDepare == null)
					{
						lDepare = d;
					}
					else
					{
						rDepare = d;
					}
				}

				if (!hasLineString)
				{
					// Gap example: lDepare 0–5 and rDepare 10–20 give 5 < 10, which is an error;
					// with a single owner rDepare is null and no gap test runs.
					if (rDepare != null && (lDepare.DRVAL2 != null && rDepare.DRVAL1 != null &&
					                        lDepare.DRVAL2 < rDepare.DRVAL1 ||
					                        rDepare.DRVAL2 != null && lDepare.DRVAL1 != null &&
					                        rDepare.DRVAL2 < lDepare.DRVAL1))
					{
						S57Tree.Errors.Add(new S57Lib.S57DocumentError.DeparesGapInDepthRange.DeparesGapInDepthRange
						{
							VRID = vrid,
							RelatedObjects = new List<S57Object>() { lDepare, rDepare }
						});
					}

					// The contour test needs a full range on lDepare, and also on rDepare if there
					// is one; a partial rDepare range skips the edge.
					if (lDepare.DRVAL1 != null && lDepare.DRVAL2 != null)
					{
						if (rDepare != null)
						{
							if (rDepare.DRVAL1 == null || rDepare.DRVAL2 == null)
							{
								continue;
							}
						}

						if (valdcoDict.ContainsKey(depare.Key))
						{
							var depcnt = valdcoDict[depare.Key][0];
							if (lDepare.DRVAL1 != null && lDepare.DRVAL2 != null)
							{
								// The bounds are strict: a VALDCO of 10 inside 5–20 is reported,
								// but a VALDCO of 5 is not. The edge is attached only when the
								// contour has more than one spatial reference.
								if (depcnt.VALDCO > lDepare.DRVAL1 && depcnt.VALDCO < lDepare.DRVAL2)
								{
									S57Tree.Errors.Add(new DepthRangeInconsistentWithValdco
									{
										S57Object = depcnt,
										RelatedObjects = new List<S57Object>() { lDepare },
										VRIDRelatedObjects = depcnt.FRID.FSPTS.Count <= 1 ? null : new List<VRID>() { vrid }
									});
								}
							}

							if (rDepare != null)
							{
								if (rDepare.DRVAL1 != null && rDepare.DRVAL2 != null)
								{
									if (depcnt.VALDCO > rDepare.DRVAL1 && depcnt.VALDCO < rDepare.DRVAL2)
									{
										S57Tree.Errors.Add(new DepthRangeInconsistentWithValdco
										{
											S57Object = depcnt,
											RelatedObjects = new List<S57Object>() { rDepare },
											VRIDRelatedObjects = depcnt.FRID.FSPTS.Count <= 1 ? null : new List<VRID>() { vrid }
										});
									}
								}
							}
						}
					}
				}
			}

			return true;
			
		}
	}
}
