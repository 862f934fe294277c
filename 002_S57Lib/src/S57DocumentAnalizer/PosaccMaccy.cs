/*
 * Reports vector records whose attribute 401 value equals the POSACC of an area M_ACCY feature
 * they fall in. The valid area M_ACCY objects that have a POSACC are gathered once. Then each
 * vector record's 401 value is parsed as a number and compared with each of them. A match counts
 * when the vector's geometry is covered by the M_ACCY area, or when it crosses it at points
 * strictly inside. Matching M_ACCY FRIDs and per-coordinate clones of multipoint vectors are
 * collected, and one error per vector is added.
 */
using S57Lib.Object.Feature;using S57Lib.Object.Spatial;using S57Lib.S57Objects;using System.Collections.Generic;using System.Linq;using S57Lib.S57DocumentError;
namespace S57Lib.S57DocumentAnalizer{/// <summary>Attribute POSACC is masked by chart</summary>
	public class PosaccMaccy : DocumentAnalizer{public PosaccMaccy(S57Tree s57Tree):base(s57Tree){}/// <returns>True -> all is ok</returns>
		public override bool Analize()
		{
			// Built once outside the vector loop. Objects with a null POSACC or an invalid
			// geometry are left out, so the comparisons below need no null checks.
			List<M_ACCY> listM_ACCYS = this.S57Tree.S57Objects
                                            .OfType<M_ACCY>()
                                            .Where( m => m.FRID.Geometry?.IsValid ?? false)
                                            .Where( m => m.FRID.PRIM == PRIM.A && m.POSACC != null)
                                            .ToList();

			foreach(VRID vrid in this.S57Tree.VRIDS.Values)
			{   
				string posacc = string.Empty;

				if( vrid.ATTVS is not null)
				{                                                       
					// If several entries carry label 401, only the first is used.
					int indexElem = vrid.ATTVS.FindIndex(a => a.ATTL == 401);

					// A vector whose attribute list has no entry labelled 401 is skipped.
					if( indexElem < 0 || indexElem < 0)
						continue;
					else
					 	posacc = vrid.ATTVS[indexElem].ATVL;
				}
				
                // Parsed with the en-US culture, so "2.5" reads as 2.5 whatever the machine
                // locale. A value that does not parse skips the vector.
                if( double.TryParse(posacc, System.Globalization.NumberStyles.Any,
                                    System.Globalization.CultureInfo.GetCultureInfo("en-US"), out double posaccValue))
				{
                    List<FRID> fridsRelatedObject = new();
                    List<VRID> vridsRelatedObject = new();
                    foreach(M_ACCY m in listM_ACCYS)
                    {
                        // Exact double equality: 2.5 matches a POSACC of 2.5 but not 2.50001.
                        if( posaccValue == m.POSACC)
                        {
                            // Relations vrid and m_accy
                            List<VRID> vridClones=  new();

                            // Covered case: a multipoint vector gets one clone per coordinate,
                            // numbered from 1, so three coordinates give clones 1, 2 and 3. The
                            // M_ACCY FRID is added as is, and the continue skips the crossing test
                            // for this M_ACCY.
                            if( vrid.Geometry.CoveredBy(m.FRID.Geometry))
                            {
                                // VRID clones
                                if (vrid.Geometry is NetTopologySuite.Geometries.MultiPoint multi)
                                {
                                    int index = 0;
                                    foreach (var coord in multi.Coordinates)
                                    {
                                        vridClones.Add( vrid.CloneForXml(index + 1));
                                        index++;
                                    }
                                }
                                if( vridClones != null && vridClones.Count() > 0 )
                                    vridsRelatedObject.AddRange(vridClones);

                                // FRID dont need clone
                                fridsRelatedObject.Add(m.FRID);
                                continue;
                            }

							// Crossing case: only intersections of point dimension are examined.
							// Of those, only points strictly inside the M_ACCY area are kept,
							// since Within excludes the boundary.
							if( vrid.Geometry.Crosses(m.FRID.Geometry))
                            {
                                // FRID need clone
                                var interGeometry = vrid.Geometry.Intersection(m.FRID.Geometry);
                                if( interGeometry.Dimension == NetTopologySuite.Geometries.Dimension.Point)
                                {   
                                    // Error m_accy.POSACC not masked with chart
                                    List<NetTopologySuite.Geometries.Coordinate> coords = new();
                                    if( interGeometry is NetTopologySuite.Geometries.Point p)
                                    {
                                        if(p.Within(m.FRID.Geometry))
                                            coords.Add(p.Coordinate);
                                    }
                                                                        
                                    else if( interGeometry is NetTopologySuite.Geometries.MultiPoint mp )
                                    {
                                        foreach( NetTopologySuite.Geometries.Coordinate coord in mp.Coordinates)
                                        {
                                            if( new NetTopologySuite.Geometries.Point(coord).Within(m.FRID.Geometry))
                                                coords.Add(coord);
                                        }
                                    }

                                    
                                    // Only multipoint vectors are handled here. Each kept
                                    // coordinate is matched by equality to its position in the
                                    // vector, and that position plus one numbers the clone. The
                                    // M_ACCY FRID is added even when no coordinate matched.
                                    if( vrid.Geometry is not null and NetTopologySuite.Geometries.MultiPoint multip)
                                    {
                                        foreach( NetTopologySuite.Geometries.Coordinate coord in coords)
                                        {
                                            var index = System.Array.FindIndex(multip.Coordinates, p => p.Equals(coord));
                                            if (index<0)
                                                continue;

                                            vridClones ??= new();
                                            vridClones.Add(vrid.CloneForXml(index + 1));
                                        }

                                        if( vridClones != null && vridClones.Count() > 0 )
                                            vridsRelatedObject.AddRange(vridClones);
                                        
                                        fridsRelatedObject.Add(m.FRID);
                                        
                                    }
    
                                }
                            }
                        }
                    }
                    
                    // One error per vector, holding every matching M_ACCY FRID and all vector
                    // clones gathered across them.
                    if(fridsRelatedObject.Count > 0 )
                    {
                        // error POSACC
                        this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.PosaccMaccy(){   VRID =  vrid, 
                                                                                        VRIDRelatedObjects = vridsRelatedObject, 
                                                                                        FRIDRelatedObjects = fridsRelatedObject} );
                    }   
                }
			}
					
			return true;
		}
	}
}
