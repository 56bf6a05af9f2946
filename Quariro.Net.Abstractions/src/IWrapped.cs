/*
 * Gives access to the underlying object a wrapper holds, typed as object.
 */
namespace Quariro.Net.Abstractions
{
    public interface IWrapped
    {
        public object Wrapped { get; }
    }
}
