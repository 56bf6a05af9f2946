/*
 * Target for deserializing a results document. Each section is an element whose entries are row
 * elements, read into arrays of the matching record types. The interface properties expose those
 * arrays unchanged.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quariro.Net.Model.Services.Matrix.Mxml
{
    [XmlRoot("results")]
    public class FrameResult : IFrameResult
    {
        [XmlArray("Deflections"), XmlArrayItem("row")]
        public Deflection[]? Deflections { get; set; }
        
        [XmlArray("MemberForces"), XmlArrayItem("row")]
        public MemberForce[]? MemberForces { get; set; }

        [XmlArray("NodalDisplacements"), XmlArrayItem("row")]
        public NodalDisplacement[]? NodalDisplacements { get; set; }

        [XmlArray("NodalForces"), XmlArrayItem("row")]
        public NodalForce[]? NodalForces { get; set; }

        [XmlArray("SupportReactions"), XmlArrayItem("row")]
        public SupportReaction[]? SupportReactions { get; set; }

        [XmlArray("SupportReactionsSum"), XmlArrayItem("row")]
        public SupportReactionSum[]? SupportReactionsSum { get; set; }

        /// <summary>
        /// The ! only silences the compiler. If a section is absent from the input, its array stays
        /// null and so does this sequence.
        /// </summary>
        public IEnumerable<IDeflection> DeflectionResults => Deflections!;
        
        public IEnumerable<IMemberForce> MemberForceResults => MemberForces!;

        public IEnumerable<INodalDisplacement> NodalDisplacementResults => NodalDisplacements!;

        public IEnumerable<INodalForce> NodalForceResults => NodalForces!;

        public IEnumerable<ISupportReaction> SupportReactionResults => SupportReactions!;

        public IEnumerable<ISupportReactionSum> SupportReactionSumResults => SupportReactionsSum!;
    }
}
