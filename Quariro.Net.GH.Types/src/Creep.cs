/*
 * Stores the creep input settings as an immutable record that implements ICreep.
 */
using Quariro.Net.GH.Types;
using Grasshopper.Kernel.Types;

namespace Quariro.Net.GH.Types
{
    public class Creep : ICreep
    {
        public double Age { get; private set; }

        public string Class { get; private set; }

        public int Relative_h { get; private set; }

        public int Time { get; private set; }

        public double CreepValue { get; private set; }

        /// <summary>
        /// When creepValue is left out it becomes 0, not NaN, so a caller that gives only the input
        /// conditions gets a zero creep value.
        /// </summary>
        public Creep(double age, string @class, int relative_h, int time, double creepValue = 0)
        {
            Age = age;
            Class = @class;
            Relative_h = relative_h;
            Time = time;
            CreepValue = creepValue;
        }
    }
}
