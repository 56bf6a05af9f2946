/*
 * Classifies a parameter as internal, input or output, with fixed numeric values.
 */
namespace Quariro.Net.Model.Services.Rhino
{
    public enum ModelParameterType
    {
        Internal = 0,
        Input = 1,
        Output = 2,
    }
}
