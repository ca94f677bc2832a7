/*
 * Runs test bodies one at a time, in the order they are queued, on a single long-lived STA worker
 * thread, and blocks each caller until its body ends. Any exception from a body is rethrown on the
 * caller's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Bravevio.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread, the program's single UI thread: Mono's Windows Forms
    /// posts to the thread that first used it.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// This queue has no bound and is shared by all callers. The worker drains it endlessly,
        /// since adding is never completed.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (var body in Work.GetConsumingEnumerable())
                {
                    body();
                }
            });
            // The worker is a background thread, so its endless consume loop does not keep the
            // test process alive.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                // A body that hangs makes this wait give up after 120 seconds. The worker stays
                // stuck in that body, so later bodies queue behind it.
                if (!done.Wait(TimeSpan.FromSeconds(120)))
                {
                    throw new TimeoutException("the UI thread did not finish");
                }
            }

            // Throw keeps the original stack trace of the body's exception.
            failure?.Throw();
        }
    }
}
