/*
 * Reports RAPIDS and WATFAL features with valid geometry that are not covered by land. Three
 * unions are built once: LNDARE and UNSARE areas, LNDARE lines, and LNDARE points. Each feature is
 * then checked according to its geometry dimension. Surfaces are checked against the area union,
 * curves against the area union and then the line union, and points against any of the three. A
 * wholly uncovered feature is reported by its FRID, and a partly covered one with the FRIDs of its
 * uncovered part.
 */
using S57Lib.Object.Feature;using S57Lib.S57Objects;using S57Lib.XmlGeometry.GeometryPartOfFRID;
using System;using System.Collections.Generic;using System.Linq;using S57Lib.Object.Spatial;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Union;
using S57Lib.S57DocumentError;
namespace S57Lib.S57DocumentAnalizer
{
	public class RapidsWatfalNotCoveredByLndareUnsare: DocumentAnalizer
	{
		public RapidsWatfalNotCoveredByLndareUnsare(S57Tree s57Tree) : base( s57Tree)
		{
		}

		public override bool Analize()
		{           
            
            List<S57Object> rapidsWatfalsObjects = this.S57Tree.S57Objects
                                                        .Where( s => s is RAPIDS || s is WATFAL)
                                                        .Where( s => s.FRID.Geometry?.IsValid ?? false)
                                                        .ToList();

            // Each union is computed once, so every feature needs a single spatial test per union
            // rather than one per land object. Each use below checks the union for null and
            // validity first.
            var unionLndareUnsareAreaGeometries = new UnaryUnionOp(
                this.S57Tree.S57Objects
                    .Where( s => s is LNDARE || s is UNSARE)
                    .Where( s => s.FRID.PRIM == PRIM.A)
                    .Select( s => s.FRID.Geometry)
                    .Where(g => g?.IsValid ?? false)
                    .ToList()).Union();

			var unionLndareLineGeometries = new UnaryUnionOp(
                this.S57Tree.S57Objects
                    .Where( s => s is LNDARE)
                    .Where( s => s.FRID.PRIM == PRIM.L)
                    .Select( s => s.FRID.Geometry)
                    .Where(g => g?.IsValid ?? false)
                    .ToList()).Union();

			var unionLndarePointGeometries = new UnaryUnionOp(
                this.S57Tree.S57Objects
                    .Where( s => s is LNDARE)
                    .Where( s => s.FRID.PRIM == PRIM.P)
                    .Select( s => s.FRID.Geometry)
                    .Where(g => g?.IsValid ?? false)
                    .ToList()).Union();
          
			foreach(var rapidsWatfalObject in rapidsWatfalsObjects)
			{
				// Surfaces are tested only when the area union exists and is valid. An uncovered
				// surface is reported with its uncovered part when it overlaps the union, and by
				// FRID alone otherwise.
				if(rapidsWatfalObject.FRID.Geometry.Dimension == Dimension.Surface)
				{
					// not need check for candidate object
					if(	unionLndareUnsareAreaGeometries != null &&
						unionLndareUnsareAreaGeometries.IsValid &&
						!rapidsWatfalObject.FRID.Geometry.CoveredBy(unionLndareUnsareAreaGeometries))
					{
						if( rapidsWatfalObject.FRID.Geometry.Overlaps(unionLndareUnsareAreaGeometries) )
						{
							var partIntersectGeometry = rapidsWatfalObject.FRID.Geometry.Difference(unionLndareUnsareAreaGeometries);

							// error in coverage, get FRIDS elements from partIntersectGeometry
							List<FRID> fridsRelatedObject; 
							List<VRID> vridsRelatedObject;
							new GeometryPartOfArea().GetPartArea(rapidsWatfalObject.FRID, partIntersectGeometry, out fridsRelatedObject, out vridsRelatedObject);
							
							// Error rapids or waterfall not covered by lndare or unsare with overlap
							this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByLndareUnsare(){FRIDS = new System.Tuple<FRID, List<FRID>>( rapidsWatfalObject.FRID, fridsRelatedObject)});
						}
						else{
							// Error rapids or waterfall not covered by lndare or unsare
							this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByLndareUnsare(){FRID = rapidsWatfalObject.FRID});
						}
					}
				}

				if(rapidsWatfalObject.FRID.Geometry.Dimension == Dimension.Curve)
				{
					// A copy is taken so the original stays available for the equality test below.
					// This working geometry shrinks as covered parts are subtracted.
					Geometry rapidsWatfalGeometry = rapidsWatfalObject.FRID.Geometry.Copy();

					// need check candidate object
					if ( unionLndareUnsareAreaGeometries != null && unionLndareUnsareAreaGeometries.IsValid )
					{
						if( rapidsWatfalObject.FRID.Geometry.CoveredBy(unionLndareUnsareAreaGeometries) )
                            continue;

						// Area coverage is subtracted only when the shared part is a line. A line
						// that merely touches the area at points keeps its full geometry.
						if( rapidsWatfalObject.FRID.Geometry.Intersects(unionLndareUnsareAreaGeometries) &&
							rapidsWatfalObject.FRID.Geometry.Intersection(unionLndareUnsareAreaGeometries).Dimension == Dimension.Curve)
                        {
							// get non covered line part
							rapidsWatfalGeometry = rapidsWatfalObject.FRID.Geometry.Difference(unionLndareUnsareAreaGeometries);
			  			}  
                    }
                    
					if( unionLndareLineGeometries != null && unionLndareLineGeometries.IsValid )
                    {
						if( rapidsWatfalObject.FRID.Geometry.CoveredBy(unionLndareLineGeometries) )
                            continue;

                        // This subtraction starts from the working geometry, so parts already
                        // removed by the area union stay removed. A line covered partly by areas
                        // and partly by land lines can end up empty.
                        if( rapidsWatfalObject.FRID.Geometry.Overlaps(unionLndareLineGeometries))
                        {
							// get non covered line part
							rapidsWatfalGeometry = rapidsWatfalGeometry.Difference(unionLndareLineGeometries);
                        }  
                    }
                        

					// Empty means the area and line unions together cover the whole feature, so
					// nothing is reported.
					if( rapidsWatfalGeometry.IsEmpty)						
						continue;
						
					// same geometry no intersect line
					else if (rapidsWatfalObject.FRID.Geometry.Equals(rapidsWatfalGeometry))
                    {
						this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByLndareUnsare(){FRID = rapidsWatfalObject.FRID});
					}

					else
                    {
                        // error in coverage, get FRIDS elements from partIntersectGeometry
						List<FRID> fridsRelatedObject;
						List<VRID> vridsRelatedObject;
						// Otherwise part was removed. For a line half on land, the remaining half
						// goes to GetPartLineWithoutVE, whose FRIDs are stored in the error; the
						// VRID list goes unused.
						new GeometryPartOfLine().GetPartLineWithoutVE(rapidsWatfalObject.FRID, rapidsWatfalGeometry, out fridsRelatedObject, out vridsRelatedObject);                        

                        // Error rapids or faterfall partly coverd by lndare and unsare
                        this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByLndareUnsare(){FRIDS = new System.Tuple<FRID, List<FRID>>( rapidsWatfalObject.FRID, fridsRelatedObject)});
                    }
				}

				if(rapidsWatfalObject.FRID.Geometry.Dimension == Dimension.Point)
				{
					// A point is reported only when none of the three unions covers it; a null or
					// invalid union counts as not covering.
					if( (unionLndareUnsareAreaGeometries == null || !unionLndareUnsareAreaGeometries.IsValid || !rapidsWatfalObject.FRID.Geometry.CoveredBy(unionLndareUnsareAreaGeometries)) &&
					  	(unionLndareLineGeometries == null || !unionLndareLineGeometries.IsValid || !rapidsWatfalObject.FRID.Geometry.CoveredBy(unionLndareLineGeometries)) &&
						(unionLndarePointGeometries == null || !unionLndarePointGeometries.IsValid || !rapidsWatfalObject.FRID.Geometry.CoveredBy(unionLndarePointGeometries)) )
					{
						// Error rapids or waterfall not covered by lndare or unsare
						this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.RapidsWatfalNotCoveredByLndareUnsare(){FRID = rapidsWatfalObject.FRID});
					}
				}
			}
            			
			return true;
		}
	}
}
