namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    /// <summary>
    /// A busy indicator; it has only the control members.
    /// </summary>
    public interface ISpinner : IControl
    {
    }
}
