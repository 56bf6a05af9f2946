/*
 * Wraps an Eto spinner; it adds no members, so only the ControlWrapper properties and bindings
 * apply to it.
 */
namespace Quariro.Net.Abstractions.EtoWrappers.EtoForms;
public class SpinnerWrapper : ControlWrapper, ISpinner
{
    private readonly Eto.Forms.Spinner _instance;

    public SpinnerWrapper() : this(new Eto.Forms.Spinner()) { }

    public SpinnerWrapper(Eto.Forms.Spinner existing)
        : base(existing)
    {
        _instance = existing;
    }
}
