using global::Quariro.Net.Model.Services;

namespace Quariro.Net.GH.Plugin.Params
{
    /// <summary>
    /// Marks a parameter that is an input or output of a model.
    /// </summary>
    public interface IQuariroParam
    {
    }

    /// <summary>
    /// A model input, found by its nickname.
    /// </summary>
    public interface IQuariroInput : IQuariroParam
    {
    }

    /// <summary>
    /// A model output; TypeHint tells how its value is sent.
    /// </summary>
    public interface IQuariroOutput : IQuariroParam
    {
        TypeHint TypeHint { get; }
    }

    /// <summary>
    /// Saved and shown by member name.
    /// </summary>
    public enum InputAccessType
    {
        SingleValue,
    }
}
