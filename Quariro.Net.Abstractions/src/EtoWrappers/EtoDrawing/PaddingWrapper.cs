/*
 * Keeps an Eto Padding value whose sides are read and changed through IPadding.
 */
using Eto.Drawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public class PaddingWrapper : IPadding
    {
        private Padding _instance;

        public PaddingWrapper() : this(default(Padding))
        {

        }

        public PaddingWrapper(Padding existing)
        {
            _instance = existing;
        }

        /// <summary>
        /// Eto sets left and right to horizontal and top and bottom to vertical, so (4, 2) gives 4,
        /// 2, 4, 2 as left, top, right, bottom.
        /// </summary>
        public PaddingWrapper(int horizontal, int vertical) : this(new Padding(horizontal, vertical))
        {

        }

        public PaddingWrapper(int all) : this(new Padding(all))
        {

        }

        public PaddingWrapper(int left, int top, int right, int bottom) : this(new Padding(left, top, right, bottom))
        {

        }

        /// <summary>
        /// Padding is a struct, so each read boxes a copy that later setter calls do not reach.
        /// </summary>
        public object Wrapped => _instance;

        public int Left { get => _instance.Left; set => _instance.Left = value; }

        public int Right { get => _instance.Right; set => _instance.Right = value; }

        public int Top { get => _instance.Top; set => _instance.Top = value; }

        public int Bottom { get => _instance.Bottom; set => _instance.Bottom = value; }
    }
}
