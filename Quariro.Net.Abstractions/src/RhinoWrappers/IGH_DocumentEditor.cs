/*
 * Document editor exposing its main menu strip for reading or replacement.
 */
using Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.Abstractions.RhinoWrappers
{
    public interface IGH_DocumentEditor : IWrapped
    {
        IMenuStrip MainMenuStrip { get; set; }
    }
}
