/// <summary>
/// 516 Usage of topology incorrect.
/// </summary>
using S57Lib.Errors;

namespace S57Lib.S57ObjectError
{
    /// <summary>Usage of topology incorrect.</summary>
    public class MasterSlaveGeom : Error
    {
        /// <summary>
        /// Selects which of the three sub-checks an instance reports. Undefined has no entry in the
        /// three dictionaries below.
        /// </summary>
        internal enum Number { No516a, No516b, No516c, Undefined };
        /// <summary>
        /// If never assigned, this holds the enum default No516a, the first member. Set it before
        /// reading Descripton, Message or Solution, since each looks it up.
        /// </summary>
        internal Number ErrorNumber;

        /// <summary>
        /// All three variants report one check number string, whatever ErrorNumber holds.
        /// XmlMessage and XmlReference are shared the same way.
        /// </summary>
        public override string No => @"516a, 516b and 516c";

        /// <summary>
        /// These are instance fields, so each error object builds its own three dictionaries.
        /// </summary>
        Dictionary<Number, string> descriptons = new Dictionary<Number, string>()
        {
            { Number.No516a, @"For each master feature object of geometric primitive point which does not share the geometry of the related slave objects." },
            { Number.No516b, @"For each master feature object of geometric primitive line where the slave object does not INTERSECT the master object." },
            { Number.No516c, @"For each master feature object of geometric primitive area where the slave object is not COVERED_BY the master object." }
        };

        /// <summary>
        /// Looks the text up by index: ErrorNumber No516b returns the line-object text. Undefined
        /// throws KeyNotFoundException because it has no entry.
        /// </summary>
        public override string Descripton => descriptons[ErrorNumber];

        Dictionary<Number, string> messages = new Dictionary<Number, string>()
        {
            { Number.No516a,  @"Master and slave point objects do not share the same node." },
            { Number.No516b,  @"Slave object is not located on the master line object." },
            { Number.No516c,  @"Slave object is not covered by the master area object." }
        };

        public override string Message => messages[ErrorNumber];

        public override string XmlMessage => @"Master feature does not share the same geometry as, or cover, its slave features";

        public override string XmlReference => @"S-58, Ed. 6.1.0, checks 516a, 516b and 516c
S-57 ENC Product Specification, Ed. 2.0, § 3.9
S-57 Use of the Object Catalogue for ENC, Ed. 4.2.0, § 12.1.1 and 12.1.2";

        Dictionary<Number, string> solutions = new Dictionary<Number, string>()
        {
            { Number.No516a, @"Ensure master and slave point objects share the same node." },
            { Number.No516b, @"Ensure the master and slave objects overlap." },
            { Number.No516c, @"Ensure the slave object covered by the master object." }
        };

        /// <summary>
        /// Uses the same key as Descripton and Message, so all three texts always describe the same
        /// variant.
        /// </summary>
        public override string Solution => solutions[ErrorNumber];

        public override Cat Cat => Cat.E;

        public override Category Category => Category.Topology;

    } // MasterSlaveGeom
} // S57Lib.S57ObjectError
