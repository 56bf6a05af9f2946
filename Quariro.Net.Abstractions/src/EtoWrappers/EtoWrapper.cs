/*
 * Entry object that offers one FormsWrapper and one DrawingWrapper, both created in the
 * constructor and kept for the object's lifetime.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.Abstractions.EtoWrappers;

public class EtoWrapper : IEto
{
    public EtoWrapper()
    {
        Forms = new Quariro.Net.Abstractions.EtoWrappers.EtoForms.FormsWrapper();
        Drawing = new Quariro.Net.Abstractions.EtoWrappers.EtoDrawing.DrawingWrapper();
    }
    public IForms Forms { get; }

    public EtoDrawing.IDrawing Drawing { get; }
}
