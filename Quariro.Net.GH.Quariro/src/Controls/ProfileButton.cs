/*
 * Menu item that opens the profile dialog on the Eto document editor. Once the dialog closes, it
 * schedules a solution that expires the active Grasshopper document, so components re-solve with
 * the new login or organisation.
 */
using log4net;
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.FormsWrappers;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Quariro.Net.GH.Quariro.Controls;

public class ProfileButton : ToolStripMenuItemWrapper, IProfileButton
{
    private readonly IGrasshopper _grasshopper;
    private readonly IProfileDialog _profileDialog;

    public ProfileButton(IGrasshopper grasshopper, IProfileDialog dialog) : base(new ToolStripMenuItem("Profile"))
    {
        _grasshopper = grasshopper;
        _profileDialog = dialog;
        Click += OnClick;
    }

    /// <summary>
    /// This is an async void event handler. The catch keeps errors from escaping onto the UI
    /// thread, where nothing would observe them.
    /// </summary>
    private async void OnClick(object sender, EventArgs e)
    {
        try
        {
            await _profileDialog.Show(_grasshopper.Instances.EtoDocumentEditor);

            // Update all components with expired state
            _grasshopper.Instances.ActiveCanvas.Document?.ScheduleSolution(1, d => d.ExpireSolution());
        }
        catch (Exception ex)
        {
            logger.Error("Unhandled error when showing profile modal", ex);
        }
    }

    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
}
