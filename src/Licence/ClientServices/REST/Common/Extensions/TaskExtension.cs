/*
 * Blocks on tasks and rethrows the first inner exception of the AggregateException that Task.Wait
 * raises, so callers catch the real error type rather than the aggregate. WaitSynchronously starts
 * the delegate on the thread pool with Task.Run, then blocks on it in the same way.
 */
using System;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common.Extensions
{
    public static class TaskExtension
    {
        public static Task<T> WaitCompleted<T>(this Task<T> task)
        {
            try
            {
                task.Wait();
                return task;
            }
            catch (AggregateException ex)
            {
                // Only the first inner exception surfaces, so any other exceptions in the
                // aggregate are dropped.
                throw ex.InnerException;
            }
        }

        public static Task WaitCompleted(this Task task)
        {
            try
            {
                task.Wait();
                return task;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T WaitSynchronously<T>(Func<Task<T>> request)
            => Task.Run(request).WaitCompleted().Result;

        public static void WaitSynchronously(Func<Task> request)
            => Task.Run(request).WaitCompleted();
    }
}
