/*
 * Adds an "About" entry to a Windows Forms tool strip menu. When the entry is clicked, it opens a
 * modal Eto about dialog filled with the product's title, name, website, logo and description,
 * owned by the Grasshopper document editor window.
 */
using System;
using System.Reflection;
using Quariro.Net.Abstractions;
using Quariro.Net.Abstractions.EtoWrappers;
using Quariro.Net.Abstractions.FormsWrappers;

namespace Quariro.Net.GH.Quariro.Controls;

public class AboutButton : ToolStripItemWrapper, IAboutButton
{
    private readonly IGrasshopper _grasshopper;
    private readonly IEto _eto;

    public AboutButton(IForms forms, IGrasshopper grasshopper, IEto eto)
        : base(new System.Windows.Forms.ToolStripMenuItem("About"))
    {
        _grasshopper = grasshopper;
        _eto = eto;
        Image = forms.Image(Properties.Resources.mnuAbout);
        Click += OnClick;
    }

    private void OnClick(object? sender, EventArgs e)
    {
        // The version and other details the dialog reads come from the assembly that holds the
        // runtime type of this object, so a subclass in another assembly reports that assembly
        // instead.
        var dialog = _eto.Forms.AboutDialog(Assembly.GetAssembly(GetType())!);
        dialog.Title = "About Caltalor";
        dialog.ProgramName = "Caltalor";
        dialog.Website = new Uri("https://product.example");
        dialog.WebsiteLabel = "Caltalor official website";
        dialog.Logo = _eto.Drawing.Bitmap(Properties.Resources.IconNew);
        dialog.ProgramDescription = @"Create parametric web applications that under the hood run your grasshopper definitions. 
Effortlessly share these apps with your team or clients. Develop cloud-based tools for automating calculations, product designs, and entire workflows using Caltalor. 
Digitalize processes within your company or sell your solutions on Caltalor Marketplace.
";
        dialog.ShowModal(_grasshopper.Instances.EtoDocumentEditor!);
    }
}
