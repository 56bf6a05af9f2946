/*
 * Builds the plugin's top-level menu. The items are added in order: profile, documentation link,
 * special folders, a separator, then about, so they appear in that order in the dropdown.
 */
using Quariro.Net.Abstractions.FormsWrappers;
using System.Windows.Forms;

namespace Quariro.Net.GH.Quariro.Controls;

public class CaltalorMenu : ToolStripMenuItemWrapper, ICaltalorMenu
{
    public CaltalorMenu(IForms forms, IProfileButton profileButton, ISpecialFoldersButton specialFoldersButton, IAboutButton aboutButton, IButtonFactory buttonFactory)
        : base(new ToolStripMenuItem("Caltalor"))
    {
        DropDownItems.Add(profileButton);
        DropDownItems.Add(buttonFactory.CreateOpenButton("Documentation", "https://docs.caltalor.example"));
        DropDownItems.Add(specialFoldersButton);
        DropDownItems.Add(forms.ToolStripSeparator());
        DropDownItems.Add(aboutButton);
    }
}
