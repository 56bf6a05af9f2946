/*
 * Container holding one Content control surrounded by Padding.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IPanel : IContainer
    {
        IPadding Padding { get; set; }

        IControl Content { get; set; }
    }
}
