/*
 * Supplies cancellation helpers: a wrapper that makes linked sources and, through the explicit
 * interface member, a new token source that cancels itself after the given number of milliseconds.
 */
using System.Threading;

namespace Quariro.Net.Abstractions
{
    public class ThreadingWrapper : IThreading
    {
        public ICancellationTokenSource CancellationTokenSource { get; }

        public ThreadingWrapper()
        {
            CancellationTokenSource = new CancellationTokenSourceWrapper();
        }
        CancellationTokenSource IThreading.NewCancellationTokenSource(int millisecondsDelay) => new CancellationTokenSource(millisecondsDelay);
    }
}
