/*
 * Stores the column reinforcement layout as an immutable record. It holds flags for all-sided and
 * cold-worked bars, the steel and stirrup identifiers, a layer count, and bar descriptions for the
 * Y and Z directions with an extra entry for each.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class ColumnReinforcement : IColumnReinforcement
    {
        public bool ReinforcementAllSides { get; private set; }

        public bool ReinforcementColdWorked { get; private set; }

        public string SteelMaterial { get; private set; }

        public string Stirrups { get; private set; }

        public int Layer { get; private set; }

        public string YReinforcement { get; private set; }

        public string YReinforcementExtra { get; private set; }

        public string ZReinforcement { get; private set; }

        public string ZReinforcementExtra { get; private set; }

        /// <summary>
        /// The two Z descriptions are optional and default to null. A caller that describes only Y
        /// bars therefore leaves both Z properties null, and consumers must allow for that. The
        /// four bar descriptions are adjacent strings that are easy to mix up by position.
        /// </summary>
        public ColumnReinforcement(bool reinforcementAllSides, bool reinforcementColdWorked,
                                    string steelMaterial, string stirrups, int layer,
                                    string yReinforcement, string yReinforcementExtra, string zReinforcement = null, string zReinforcementExtra = null)
        {
            ReinforcementAllSides = reinforcementAllSides;
            ReinforcementColdWorked = reinforcementColdWorked;
            SteelMaterial = steelMaterial;
            Stirrups = stirrups;
            Layer = layer;
            YReinforcement = yReinforcement;
            YReinforcementExtra = yReinforcementExtra;
            ZReinforcement = zReinforcement;
            ZReinforcementExtra = zReinforcementExtra;
        }
    }
}
