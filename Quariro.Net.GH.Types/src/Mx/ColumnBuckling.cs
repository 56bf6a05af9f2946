/*
 * Stores the buckling settings for one column axis: a frame flag, a system code and a length.
 */
using Quariro.Net.GH.Types;

namespace Quariro.Net.GH.Types.Mx
{
    public class ColumnBuckling : IColumnBuckling
    {
        public bool RegularFrame { get; private set; }

        public int System { get; private set; }

        public double Length { get; private set; }

        /// <summary>
        /// When length is left out it becomes NaN, which keeps a missing length apart from a real
        /// 0. Test it with double.IsNaN, because NaN never equals itself.
        /// </summary>
        public ColumnBuckling(bool regularFrame, int system, double length = double.NaN)
        {
            RegularFrame = regularFrame;
            System = system;
            Length = length;
        }
    }
}
