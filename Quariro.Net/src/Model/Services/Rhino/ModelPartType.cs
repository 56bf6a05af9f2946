/*
 * Kinds of model part; DigitalService is the only one defined.
 */
namespace Quariro.Net.Model.Services.Rhino
{
    public enum ModelPartType
    {
        DigitalService = 0,
    }
}
