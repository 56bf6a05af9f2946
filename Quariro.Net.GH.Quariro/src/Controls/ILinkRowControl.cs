/*
 * Declares a control that builds a row of prefix text, linked text and a suffix that defaults to a
 * period.
 */
using global::Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls
{
    public interface ILinkRowControl
    {
        IControl CreateControl(string pre, string text, string url, string post = ".");
    }
}
