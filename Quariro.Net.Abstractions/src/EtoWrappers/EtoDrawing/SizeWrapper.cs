/*
 * Keeps an Eto Size value whose width and height are read and changed through ISize.
 */
using Eto.Drawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public class SizeWrapper : ISize
    {
        private Size _instance;

        public SizeWrapper(int width, int height) : this(new Size(width, height))
        {
            
        }

        public SizeWrapper(Size existing)
        {
            _instance = existing;
        }

        /// <summary>
        /// Size is a struct, so Wrapped boxes a copy, and setter calls made afterwards do not
        /// change it.
        /// </summary>
        public object Wrapped => _instance;

        public int Height { get => _instance.Height; set => _instance.Height = value; }

        public int Width { get => _instance.Width; set => _instance.Width = value; }
    }
}
