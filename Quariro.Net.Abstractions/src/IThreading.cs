/*
 * Threading helpers that create linked token sources and new token sources given a delay in
 * milliseconds.
 */
using System.Threading;

namespace Quariro.Net.Abstractions
{
    public interface IThreading
    {
        ICancellationTokenSource CancellationTokenSource { get; }
        CancellationTokenSource NewCancellationTokenSource(int millisecondsDelay);
    }
}
