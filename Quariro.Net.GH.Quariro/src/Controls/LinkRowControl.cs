/*
 * Builds one layout row of plain text, a clickable link and trailing text, where clicking the link
 * opens the given URL through the Eto application instance.
 */
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;

namespace Quariro.Net.GH.Quariro.Controls;

public class LinkRowControl : ILinkRowControl
{
    private readonly IEto _eto;
    private readonly CommandFactory _commandFactory;

    /// <summary>
    /// The default constructor wraps the click handler in a plain Command; the second constructor
    /// lets a caller supply another factory.
    /// </summary>
    public LinkRowControl(IEto eto) : this(eto, fn => new Command(fn))
    {
    }

    public LinkRowControl(IEto eto, CommandFactory commandFactory)
    {
        _eto = eto;
        _commandFactory = commandFactory;
    }

    public IControl CreateControl(string pre, string text, string url, string post = ".")
    {
        var layout = _eto.Forms.DynamicLayout();
        var linkButton = _eto.Forms.LinkButton();
        linkButton.Text = text;
        linkButton.Command = _commandFactory(delegate { _eto.Forms.Application.Instance.Open(url); });
        layout.AddSeparateRow(_eto.Forms.Label(pre), linkButton, _eto.Forms.Label(post));
        return layout;
    }
}
