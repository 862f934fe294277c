/*
 * Checks that every valid area DEPARE or DRGARE feature lies within the tree's M_QUALSGeometry.
 * Each feature that is not fully covered gets one error. When the feature overlaps or covers that
 * geometry, the uncovered part is computed and GetPartArea supplies the FRIDs along it. Otherwise
 * only the feature's FRID is reported.
 */
using S57Lib.Object.Feature;using S57Lib.S57Objects;using S57Lib.XmlGeometry.GeometryPartOfFRID;
using System.Collections.Generic;using System.Linq;using S57Lib.Object.Spatial;
using S57Lib.S57DocumentError;
namespace S57Lib.S57DocumentAnalizer
{
	public class QualityOfBathyDataCoverage: DocumentAnalizer
	{
		public QualityOfBathyDataCoverage(S57Tree s57Tree) : base( s57Tree)
		{
		}

        // Returns true -> all is ok
		public override bool Analize()
		{           
            
            // select all area depth S57Objects validate
            List<S57Object> depareDrgareS57Objects = this.S57Tree.S57Objects
                                                        .Where( s => s is DEPARE || s is DRGARE )
                                                        .Where( s => s.FRID.PRIM == PRIM.A)
                                                        .Where( s => s.FRID.Geometry?.IsValid ?? false)
                                                        .ToList();
            
            foreach( var depareDrgare in depareDrgareS57Objects )
            {                
                uint depareRcid = depareDrgare.FRID.RCID;
                // With no valid M_QUALSGeometry nothing can be covered, so every selected area is
                // reported with just its FRID.
                if ( !(this.S57Tree.M_QUALSGeometry?.IsValid ?? false) )
                {
                    // error population must be evary depth point in meta data coverage

                    // Error m_quals geometry is invalid
					S57Tree.Errors.Add( new S57Lib.S57DocumentError.QualityOfBathyDataCoverage(){ FRID = depareDrgare.FRID} );
                }
                else if( !depareDrgare.FRID.Geometry.CoveredBy(this.S57Tree.M_QUALSGeometry))
                {
                    // error is not covered need find geometry
                    if( depareDrgare.FRID.Geometry.Overlaps( depareDrgare.FRID.S57Tree.M_QUALSGeometry ) ||
						depareDrgare.FRID.Geometry.Covers( this.S57Tree.M_QUALSGeometry))
                    {
                        // This is the part of the depth area outside the quality coverage; for an
                        // area lying half inside, it is the other half.
                        var diffGeometry = depareDrgare.FRID.Geometry.Difference(depareDrgare.FRID.S57Tree.M_QUALSGeometry);
                        
                        List<FRID> fridsRelatedObject; 
                        List<VRID> vridsRelatedObject;             
                        // Only the FRID list is stored in the error; the VRID list goes unused.
                        new GeometryPartOfArea().GetPartArea(depareDrgare.FRID, diffGeometry, out fridsRelatedObject, out vridsRelatedObject);

                        // Error difference geometry
                        this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.QualityOfBathyDataCoverage(){ FRIDS = new System.Tuple<FRID, List<FRID>> (depareDrgare.FRID, fridsRelatedObject)});
                    }        
                    else
                    {
                        // Reached when the area neither overlaps nor covers the coverage geometry,
                        // for example when they are disjoint or only touch, so no part can be
                        // singled out.
                        this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.QualityOfBathyDataCoverage(){ FRID = depareDrgare.FRID} );
                    }       
                }
            }

            return true;
		}
	}
}
