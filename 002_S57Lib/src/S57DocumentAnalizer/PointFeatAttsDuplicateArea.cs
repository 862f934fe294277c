/*
 * Flags point features that repeat an area feature lying over them. A point is reported when some
 * area feature has the same class and attributes and its geometry covers the point. Points and
 * areas are filtered the same way, then every point is tested against every area. Each point with
 * at least one match gets a single error listing all matching areas. Findings go only to
 * S57Tree.Errors, and the method result does not reflect them.
 */
using S57Lib.S57Objects;using S57Lib.Object.Feature;using System;using System.Collections.Generic;using System.Linq;
 using S57Lib.S57DocumentError;
namespace S57Lib.S57DocumentAnalizer
{
    // Thesis Object point feature object with synchronized attributes AND OBJECT AREA IN WHICH THEY LIE
    public class PointFeatAttsDuplicateArea : DocumentAnalizer
    {
        public PointFeatAttsDuplicateArea(S57Tree s57Tree) : base(  s57Tree)
		{
		}

		// Returns true -> all is ok
		public override bool Analize()
		{		
		
			// These classes are removed from both the point list and the area list, so they can
			// neither be reported nor cause a report.
			List<Type> excludeObject = new List<Type>{ typeof(LNDARE), typeof(OBSTRN), typeof(WRECKS) }; 

			// All point object                   
			List<S57Object> pointS57Objects = this.S57Tree.S57Objects.Where( s => s.FRID.PRIM == PRIM.P)
                                                      .Where( s => ! excludeObject.Contains(s.GetType()))
                                                      .Where( s=> !s.Attributes.ContainsValue(string.Empty))
                                                      .Where( s => s.FRID.Geometry?.IsValid ?? false)
                                                      .ToList();

			// All area object                     
			List<S57Object> areaS57Objects = this.S57Tree.S57Objects.Where( s => s.FRID.PRIM == PRIM.A)
                                                    .Where( s => ! excludeObject.Contains(s.GetType()))
                                                    .Where( s=> !s.Attributes.ContainsValue(string.Empty))
                                                    .Where( s => s.FRID.Geometry?.IsValid ?? false)
                                                    .ToList();

			foreach(S57Object so in pointS57Objects)
			{   
                
				// Collected per point, so several matching areas end up in one error rather than
				// one error each.
				List<S57Object> coveringObject = new List<S57Object>();

                                    
				foreach(var ao in areaS57Objects)
				{
					// Class of both objects and their attributes are equal
					bool areAttrEqual = S57Object.ClassAddAttrsEqual(so, ao, null);


                    // Point object is placed in area object
                    bool isPointObjectCovered = so.FRID.Geometry.CoveredBy(ao.FRID.Geometry);

					if(areAttrEqual && isPointObjectCovered)
						coveringObject.Add(ao);
				}

				if(coveringObject.Count > 0 )
                {
					S57Tree.Errors.Add( new S57Lib.S57DocumentError.PointFeatAttsDuplicateArea(){ S57Object = so, RelatedObjects = coveringObject} );
                }
						 
			}
			
			// Always true, even when errors were added; callers read S57Tree.Errors for the
			// outcome.
			return true;
		}
    }
}
