/*
 * Finds M_QUAL quality areas that overlap. All valid area M_QUAL objects are compared in pairs.
 * For each one, the partners with a larger RCID that contain it, lie within it or overlap it are
 * gathered. Overlaps also add the FRIDs that GetPartArea finds along the shared part. Each M_QUAL
 * with any such partner gets one error pairing its FRID with the gathered list.
 */
using S57Lib.Object.Feature;
 using S57Lib.S57Objects;
 using S57Lib.XmlGeometry.GeometryPartOfFRID;
 using S57Lib.Object.Spatial;
 using S57Lib.S57DocumentError;
namespace S57Lib.S57DocumentAnalizer
{
	/// <summary>
	/// M_QUAL.Qualofbathymetriccoverage
	/// </summary>
	public class QualityOfBathyDataOverlap : DocumentAnalizer
	{
		public QualityOfBathyDataOverlap(S57Tree s57Tree) : base( s57Tree)
		{
		}

		/// <summary>
		/// Analize document
		/// Validate M_QUAL.Qualofbathymetriccoverage
		/// </summary>
		/// <returns>True -> all is ok</returns>
		public override bool Analize()
		{                                          
			// select all area M_QUAL S57Objects valid
            List<S57Object> mqualsS57Objects = this.S57Tree.S57Objects
                                                    .Where( s => s is M_QUAL)
                                                    .Where( s => s.FRID.PRIM == PRIM.A)
                                                    .Where( s => s.FRID.Geometry?.IsValid ?? false)
                                                    .ToList();
            
			for(int i = 0; i < mqualsS57Objects.Count; i++)
			{
				List<FRID> fridsRelatedObject = new List<FRID>();

				for (int j = 0; j < mqualsS57Objects.Count; j++)
                {
					// intersect only next overlapping elements
					if( mqualsS57Objects[i] != mqualsS57Objects[j] && mqualsS57Objects[i].FRID.RCID < mqualsS57Objects[j].FRID.RCID)
					{
						// Containment in either direction records only the partner's FRID. Pairs
						// that are disjoint or only touch fail both tests and are not reported.
						if(mqualsS57Objects[i].FRID.Geometry.Within(mqualsS57Objects[j].FRID.Geometry) || 
							mqualsS57Objects[i].FRID.Geometry.Contains(mqualsS57Objects[j].FRID.Geometry ))         
						{

							// add FRID exclude self
							fridsRelatedObject.Add( mqualsS57Objects[j].FRID);
						}  
						else if(mqualsS57Objects[i].FRID.Geometry.Overlaps(mqualsS57Objects[j].FRID.Geometry) )         
						{
							var inersectGeometry = mqualsS57Objects[i].FRID.Geometry.Intersection(mqualsS57Objects[j].FRID.Geometry);

							// error in coverage, get vrid elements from intersect geometry
							List<FRID> fridsRelatedObjectOverlap; 
							List<VRID> vridsRelatedObject;
							// The shared part is traced on the i object's FRID; the VRID list goes
							// unused.
							new GeometryPartOfArea().GetPartArea(mqualsS57Objects[i].FRID, inersectGeometry,  out fridsRelatedObjectOverlap, out vridsRelatedObject);

							fridsRelatedObject.AddRange(fridsRelatedObjectOverlap);
									
							// add self
							fridsRelatedObject.Add( mqualsS57Objects[j].FRID);
						}    
					}                    
				}

				if(fridsRelatedObject.Count > 0)
				{
					this.S57Tree.Errors.Add( new S57Lib.S57DocumentError.QualityOfBathyDataOverlap(){FRIDS = new System.Tuple<FRID, List<FRID>> (mqualsS57Objects[i].FRID, fridsRelatedObject)});
				}
			}

			return true;
		}
	}
}
