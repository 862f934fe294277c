/*
 * Reports each AIRARE or RUNWAY found among the members of a C_AGGR aggregate as an
 * AirareRunwayCAggr error, with that aggregate as the related object; the analysis always returns
 * true.
 */
using S57Lib.Object;
using S57Lib.S57DocumentError.C_AGGR;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.C_AGGR_NS
{
	public class AirareRunwayCAggrAnalizer : DocumentAnalizer
	{
		public AirareRunwayCAggrAnalizer(S57Tree s57Tree) : base(s57Tree)
		{
		}
		public override bool Analize()
		{
			// Both loops run over ToList snapshots of the objects and of the members.
			foreach (var obj in S57Tree.S57Objects.Where(s => s is S57Lib.S57Objects.C_AGGR).ToList())
			{
				foreach (var aggegateMember in (obj as S57Lib.S57Objects.C_AGGR).AggegateMembers.Where(s => s is AIRARE || s is RUNWAY).ToList())
				{
					S57Tree.Errors.Add(new AirareRunwayCAggr
					{
						S57Object = aggegateMember,
						RelatedObjects = new List<S57Object>() { obj}
					});
				}
			}

			return true;
		}
	}
}
