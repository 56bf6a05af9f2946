/*
 * Outcome a modal dialog reports, as returned by IAboutDialog.ShowModal.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    public enum DialogResult
    {
        None,
        Ok,
        Cancel,
        Yes,
        No,
        Abort,
        Ignore,
        Retry
    }
}
