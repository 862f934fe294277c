/*
 * Reports NAVLNE segments whose direction matches neither ORIENT nor its opposite within 5, so a
 * line drawn in either sense passes. Each such segment is marked at its midpoint. The error
 * carries the first offending direction as Calculated and ORIENT as Present.
 */
using NetTopologySuite.Geometries;
using S57Lib.Errors;
using S57Lib.Geomery;
using S57Lib.Object.Feature;
using S57Lib.S57Attribute;
using S57Lib.S57Objects;
using S57Lib.S57ObjectError.NAVLNE;

namespace S57Lib.S57CheckedAttribute.NAVLNE
{
	public class NavlneOrientChekedAttribute : S57ObjectCheckedAttribute
	{
		internal override Error Check(S57Object s57Object)
		{
			var navlne = (S57Objects.NAVLNE)s57Object;
			if(navlne.ORIENT.HasValue)
			{
				if(navlne.FRID.Geometry?.IsValid==true)
				{
					var line =navlne.FRID.Geometry as LineString;
					if (line == null)
						return null;
					List<FRID> frids = new();
					double calc = 0;
					bool first = false;
					for (int i = 0; i < line.NumPoints-1; i++)
					{
						// Zero-length segments have no direction and are skipped.
						if(line.Coordinates[i].Equals(line.Coordinates[i+1]))continue;

                        var dv = Direction.CoordinateDirection(line.Coordinates[i], line.Coordinates[i + 1]);
						if(Direction.RaznostAbs(navlne.ORIENT.Value,dv)>5)
						{
                            if (Direction.RaznostAbs(navlne.ORIENT.Value, Direction.Opposite(dv)) > 5)
							{
								// first keeps calc at the first offending segment; later segments
								// only add markers.
								if (!first)
								{
									calc = dv;
									first = true;
								}
                                LineString l = new(new[] { line.Coordinates[i], line.Coordinates[i + 1] });
                                // The centroid of a two-point line is its midpoint.
                                frids.Add(navlne.FRID.CloneForXml(l.Centroid.Coordinate));
                            }
						}						
					}
					if (frids.Count > 0)
						return new NavlneOrient
						{
							FRIDS = new(navlne.FRID, frids),
                            Calculated=calc,
							Present=navlne.ORIENT.Value
						};
				}
			}
			return null;
		}
	}
}
