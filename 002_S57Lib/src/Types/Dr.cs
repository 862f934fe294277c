/*
 * Represents a Dr record the same way. AALL and NALL go to the DataRecord base, DrLeader serves as
 * the base's Leader, and DrDescriptive entries gather in a list.
 */
using S57Lib.Types.Field.Descriptive;
using S57Lib.Types.Leader;

namespace S57Lib.Types
{
    public class Dr : DataRecord
    {
        public DrLeader DrLeader = new DrLeader();
        private List<DrDescriptive> descriptives = new List<DrDescriptive>();

        public Dr(uint AALL, uint NALL)
            : base(AALL, NALL)
        { }

        protected override Leader.Leader Leader
        {
            get
            {
                return DrLeader;
            }
        }

        /// <summary>
        /// Hands out the stored list itself, so additions by callers change this record.
        /// </summary>
        public List<DrDescriptive> Descriptives
        {
            get
            {
                return descriptives;
            }
        }
    }
}
