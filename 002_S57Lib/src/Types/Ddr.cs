/*
 * Represents a Ddr record. It hands AALL and NALL to the DataRecord base, answers the base's
 * Leader with its own DdrLeader, and collects DdrDescriptive entries in a list.
 */
using S57Lib.Types.Field;
using S57Lib.Types.Field.Descriptive;
using S57Lib.Types.Leader;

namespace S57Lib.Types
{
    public class Ddr : DataRecord
    {
        public DdrLeader DdrLeader = new DdrLeader();
        private List<DdrDescriptive> descriptives = new List<DdrDescriptive>();
        private ControlField controlField = new ControlField(4);

        public Ddr(uint AALL, uint NALL)
            : base(AALL, NALL)
        { }

        protected override Leader.Leader Leader
        {
            get
            {
                return DdrLeader;
            }
        }
        
        /// <summary>
        /// Returns the stored list itself, so callers add parsed descriptives to it directly.
        /// </summary>
        public List<DdrDescriptive> Descriptives
        {
            get
            {
                return descriptives;
            }
        }
    }
}
