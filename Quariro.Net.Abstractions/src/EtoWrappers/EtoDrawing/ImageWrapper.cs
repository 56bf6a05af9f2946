/*
 * Read-only view of an Eto image that reads the image on each call.
 */
using Eto.Drawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public class ImageWrapper : IImage
    {

        private readonly Image _instance;

        public ImageWrapper(Image existing)
        {
            _instance = existing;
        }

        public object Wrapped { get => _instance; }

        /// <summary>
        /// Eto's Size is a struct, so this returns a new wrapper over a copy, and setting its Width
        /// or Height leaves the image unchanged.
        /// </summary>
        public ISize Size => new SizeWrapper(_instance.Size);

        public int Width => _instance.Width;

        public int Height => _instance.Height;
    }
}
