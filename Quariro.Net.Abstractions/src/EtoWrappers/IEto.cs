/*
 * Entry point grouping the Eto forms and drawing factories, so both are reached through one
 * object.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.Abstractions.EtoWrappers
{
    public interface IEto
    {
        IForms Forms { get; }
        IDrawing Drawing { get; }
    }
}
