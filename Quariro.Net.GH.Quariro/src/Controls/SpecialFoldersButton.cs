/*
 * Builds a "Special folders" submenu with an icon and two open buttons, whose folder paths are
 * resolved through the injected system and file-system wrappers rather than direct Environment and
 * Path calls.
 */
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.FormsWrappers;
using System;
using System.IO.Abstractions;
using System.Windows.Forms;

namespace Quariro.Net.GH.Quariro.Controls;

public class SpecialFoldersButton : ToolStripMenuItemWrapper, ISpecialFoldersButton
{
    public SpecialFoldersButton(IForms forms, ISystem system, IFileSystem fileSystem, IButtonFactory buttonFactory)
        : base(new ToolStripMenuItem("Special folders"))
    {
        Image = forms.Image(Properties.Resources.mnuSpecialFolders);
        // Both folders sit under the roaming ApplicationData folder, in a Caltalor subfolder.
        DropDownItems.Add(buttonFactory.CreateOpenButton("Assets folder", fileSystem.Path.Combine(system.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Caltalor", "Assets")));
        // Differs from the assets entry only in its last path segment; entries show in the order
        // added, so Assets appears above Logging.
        DropDownItems.Add(buttonFactory.CreateOpenButton("Logging folder", fileSystem.Path.Combine(system.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Caltalor", "Logs")));
    }
}
