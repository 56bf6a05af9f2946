namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms
{
    /// <summary>
    /// A control that holds other controls.
    /// </summary>
    public interface IContainer : IControl
    {
    }
}
