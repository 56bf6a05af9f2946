/*
 * Exposes the actual and expected values that a test compared.
 */
namespace Quariro.Net.GH.Quariro.Components.Test;

public interface ITestResult
{
    object Actual { get; }
    object Expected { get; }
}
