/*
 * Wraps an Eto icon. Icon derives from Image, so ImageWrapper stores and reports it.
 */
using Eto.Drawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    public class IconWrapper : ImageWrapper, IIcon
    {
        public IconWrapper(Icon existing) : base(existing)
        {
        }
    }
}
