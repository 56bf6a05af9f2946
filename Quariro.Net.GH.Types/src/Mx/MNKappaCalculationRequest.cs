/*
 * Bundles everything an MNKappa calculation needs into one immutable request: the section, the
 * material, a normal force, limit-state flags, and the creep, tension, reinforcement, prestress
 * and cover records defined elsewhere in this assembly. Nothing is validated, so a null entry
 * reaches the consumer unchanged.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class MNKappaCalculationRequest : IMxToolsRequest
    {
        public string Section { get; private set; }

        public string Material { get; private set; }

        public double NormalForce { get; private set; }

        public bool LimitState { get; private set; }

        public bool LimitLongTerm { get; private set; }

        public Creep ConcreteCreep { get; private set; }

        public ConcreteTension ConcreteTension { get; private set; }

        public ConcreteReinforcement ConcreteReinforcement { get; private set; }

        public Prestress Prestress { get; private set; }

        public CoverReinforcement CoverBottom { get; private set; }

        public CoverReinforcement CoverTop { get; private set; }

        /// <summary>
        /// The parameter order matches the property order. The two bools and the two
        /// CoverReinforcement values are neighbours of the same type, so bottom and top cover in
        /// particular are easy to swap at a call site.
        /// </summary>
        public MNKappaCalculationRequest(string section, string material, double normalForce, bool limitState, bool limitLongTerm, Creep concreteCreep,
                                        ConcreteTension concreteTension,
                                        ConcreteReinforcement concreteReinforcement,
                                        Prestress prestress,
                                        CoverReinforcement coverBottom,
                                        CoverReinforcement coverTop)
        {
            Section = section;
            Material = material;
            NormalForce = normalForce;
            LimitState = limitState;
            LimitLongTerm = limitLongTerm;
            ConcreteCreep = concreteCreep;
            ConcreteTension = concreteTension;
            ConcreteReinforcement = concreteReinforcement;
            Prestress = prestress;
            CoverBottom = coverBottom;
            CoverTop = coverTop;
        }

        /// <summary>
        /// Only Section appears in the text, so two requests for the same section print
        /// identically.
        /// </summary>
        public override string ToString() => $"MNKappaCalculationRequest({Section})";
    }
}
