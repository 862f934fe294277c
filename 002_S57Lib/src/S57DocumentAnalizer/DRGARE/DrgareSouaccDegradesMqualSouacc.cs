using NetTopologySuite.Geometries;
using S57Lib.Geomery;
using S57Lib.S57DocumentError.DRGARE;
using S57Lib.S57Objects;

namespace S57Lib.S57DocumentAnalizer.DRGARE_NS
{
    /// <summary>
    ///  Object is in area with quality of data containing SOUACC 
    ///  that has a poorer SOUACC value than the quality of data M_QUAL.
    /// </summary>
    public class DrgareSouaccDegradesMqualSouacc : DocumentAnalizer
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="s57Tree" >
        /// as <see cref="S57Tree"/>
        /// </param>
        public DrgareSouaccDegradesMqualSouacc(S57Tree s57Tree) : base(s57Tree)
        {
        }


        /// <summary>
        ///  Object is in area with quality of data containing SOUACC 
        ///  that has a poorer SOUACC value than the quality of data M_QUAL.
        /// </summary>
        /// <returns>
        /// as <see cref="bool"/>
        /// </returns>
        public override bool Analize()
        {
            // Candidates carry a known SOUACC and a valid geometry; M_QUAL objects are excluded so
            // a quality area is never compared with itself or with other quality areas.
            var objects = this.S57Tree.S57Objects.Where(s => s.Attributes.HasKnown(S57Attribute.Attr.SOUACC)
                                                            && (s.FRID.Geometry?.IsValid ?? false)
                                                            && !(s is M_QUAL)).ToList();


            // Only quality areas with a SOUACC value can be compared; an area without one can
            // never cause a report.
            var mQuals = this.S57Tree.S57Objects.OfType<M_QUAL>()
                                                .Where(m => (m.FRID.Geometry?.IsValid ?? false))
                                                .Where(m => m.SOUACC.HasValue)
                                                .ToList();


            foreach (var obj in objects)
            {
                // SOUACC is read by reflection through a property named after the attribute; a
                // type without that property yields null and the object is skipped.
                double? soauccObj = (double?)obj.GetType()
                                                .GetProperty(S57Attribute.Attr.SOUACC.ToString())?
                                                .GetValue(obj);
                if(soauccObj.HasValue)
                {
                    List<S57Object> relatedMQuals = new List<S57Object>();
                    foreach (var mqual in mQuals)
                    {
                        // Written as a negated comparison so only a strictly larger object SOUACC
                        // counts as poorer: 2.0 against 1.0 is reported, 1.0 against 1.0 is not.
                        if (!(soauccObj <= mqual.SOUACC))
                        {
                            // Touching boundaries alone do not count; the shapes must overlap, or
                            // one must contain the other.
                            if (obj.FRID.Geometry.Overlaps(mqual.FRID.Geometry) ||
                                obj.FRID.Geometry.Contains(mqual.FRID.Geometry) ||
                                obj.FRID.Geometry.Within(mqual.FRID.Geometry) )
                            {
                                relatedMQuals.Add(mqual);
                            }
                        }
                    }
                    // One error per object, listing every degraded quality area it meets.
                    if (relatedMQuals.Count > 0)
                    {
                        var error = new S57DocumentError.DRGARE.DrgareSouaccDegradesMqualSouacc()
                        {
                            S57Object = obj ,
                            RelatedObjects = relatedMQuals
                        };
                        this.S57Tree.Errors.Add(error);
                    }
                }
            }
            

            // Findings go to S57Tree.Errors; the return value is always true.
            return true;
        }



    }
}
