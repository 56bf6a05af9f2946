/*
 * Builds menu items that pass a path to the Eto application's Open call when clicked. Any
 * exception from opening is logged with the path and not rethrown, so a failed open ends inside
 * the click handler.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls;

/// <summary>
/// Creates menu items that open a path with the platform's default handler.
/// </summary>
public class ButtonFactory : IButtonFactory
{
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IEto _eto;
    private readonly IForms _forms;

    public ButtonFactory(IEto eto, IForms forms)
    {
        _eto = eto;
        _forms = forms;
    }

    public string? Path { get; set; }

    public IToolStripMenuItem CreateOpenButton(string text, string path)
    {
        var button = _forms.ToolStripMenuItem(text);
        // The handler captures the path argument given here, not the Path property.
        button.Click += (_, _) =>
        {
            try
            {
                _eto.Forms.Application.Instance.Open(path);
            }
            catch (Exception e)
            {
                logger.Error("Unable to open '" + path + "'", e);
            }
        };

        return button;
    }
}
