/*
 * Panel with a title and an automatic sizing flag.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IWindow : IPanel
    {
        string Title { get; set; }
        bool AutoSize { get; set; }
    }
}
