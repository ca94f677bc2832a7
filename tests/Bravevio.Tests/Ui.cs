using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Bravevio.Tests
{
    /// <summary>
    /// Runs a test body on its own STA thread, as Windows Forms code expects.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action body)
        {
            ExceptionDispatchInfo failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(120)))
            {
                throw new TimeoutException("the UI thread did not finish");
            }

            failure?.Throw();
        }
    }
}
