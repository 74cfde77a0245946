using System;
using System.Threading;
using System.Threading.Tasks;

namespace Util
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Completes with the task, or throws OperationCanceledException as soon as the token is
        /// cancelled (the task itself goes on).
        /// </summary>
        public static async Task WithCancellation(this Task task, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<bool>();
            using (cancellationToken.Register(() => tcs.TrySetResult(true)))
            {
                if (task != await Task.WhenAny(task, tcs.Task).ConfigureAwait(false))
                    throw new OperationCanceledException(cancellationToken);
            }
            await task.ConfigureAwait(false);
        }
    }
}
