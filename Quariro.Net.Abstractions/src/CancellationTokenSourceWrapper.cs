/*
 * Creates a cancellation source that is cancelled as soon as either of the two given tokens is
 * cancelled.
 */
using System.Threading;

namespace Quariro.Net.Abstractions
{
    public class CancellationTokenSourceWrapper : ICancellationTokenSource
    {
        public CancellationTokenSource CreateLinkedTokenSource(CancellationToken token1, CancellationToken token2) => CancellationTokenSource.CreateLinkedTokenSource(token1, token2);
    }
}
