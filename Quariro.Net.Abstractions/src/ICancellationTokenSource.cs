/*
 * Creates a token source that is canceled when either of two given tokens is canceled.
 */
using System.Threading;

namespace Quariro.Net.Abstractions
{
    public interface ICancellationTokenSource
    {
        CancellationTokenSource CreateLinkedTokenSource(CancellationToken token1, CancellationToken token2);
    }
}
