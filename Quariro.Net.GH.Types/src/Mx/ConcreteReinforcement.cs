/*
 * Holds two small immutable records: the top and bottom bar layout with steel and stirrups, and
 * the concrete tension settings. The MNKappa request carries both of them.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class ConcreteReinforcement : IConcreteReinforcement
    {
        public string Bottom { get; private set; }

        public string SteelMaterial { get; private set; }

        /// <summary>
        /// Stirrups is a double here, while the column and design reinforcement records keep
        /// stirrups as a string. Values cannot be copied directly between these types.
        /// </summary>
        public double Stirrups { get; private set; }

        public string Top { get; private set; }

        public ConcreteReinforcement(string bottom, string steelMaterial, double stirrups, string top)
        {
            Bottom = bottom;
            SteelMaterial = steelMaterial;
            Stirrups = stirrups;
            Top = top;
        }
    }

    /// <summary>
    /// CutOff and CutOffDefault are stored side by side. The constructor does not make them agree,
    /// so working out which one applies is left to the consumer.
    /// </summary>
    public class ConcreteTension : IConcreteTension
    {
        public int Tension { get; private set; }

        public double Beta { get; private set; }

        public double CutOff { get; private set; }

        public bool CutOffDefault { get; private set; }

        public bool Inclined { get; private set; }

        public ConcreteTension(int tension, double beta, double cutOff, bool cutOffDefault, bool inclined)
        {
            Tension = tension;
            Beta = beta;
            CutOff = cutOff;
            CutOffDefault = cutOffDefault;
            Inclined = inclined;
        }
    }
}
