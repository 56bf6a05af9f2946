/*
 * About box whose program name, version, credits, license, logo and website are set through
 * properties. It is shown modally over a parent window or control and returns the outcome as a
 * DialogResult.
 */
using System;
using Quariro.Net.Abstractions.EtoWrappers.EtoDrawing;

namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public interface IAboutDialog : IWrapped
    {
        DialogResult ShowModal(IWindow parent);
        DialogResult ShowModal(IControl parent);

        string Copyright { get; set; }

        /// <summary>
        /// Designers, Developers and Documenters each take an array of names listed as credits.
        /// </summary>
        string[] Designers { get; set; }

        string[] Developers { get; set; }

        string[] Documenters { get; set; }

        string License { get; set; }

        IImage Logo { get; set; }

        string ProgramDescription { get; set; }

        string ProgramName { get; set; }

        string Title { get; set; }

        string Version { get; set; }

        Uri Website { get; set; }

        string WebsiteLabel { get; set; }
    }
}
