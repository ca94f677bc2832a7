/*
 * Runs the viewer as a single instance per executable name. A named mutex blocks a second copy,
 * and only the instance holding it builds MainContext and runs its message loop, unless
 * construction reported an error.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace Bravevio.CsvViewer
{
    /// <summary>
    /// クラス情報：プログラムメインメソッド
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// メソッド：Main
        /// </summary>
        /// <remarks>
        /// 同一プロセスが起動してる場合は抑止
        /// </remarks>
        [STAThread]
        private static void Main()
        {
            var commandLineArgs = Environment.GetCommandLineArgs();
            // Copies of the executable with different file names get different mutex names and do
            // not block each other.
            var mutexName = Path.GetFileNameWithoutExtension(commandLineArgs[0]);

            using (Mutex mutex = new Mutex(false, mutexName))
            {
                // A zero timeout tests ownership at once; if another instance holds the mutex,
                // Main returns without showing anything.
                if (mutex.WaitOne(0, false))
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    using (MainContext context = new MainContext())
                    {
                        // The constructor has already shown the error and called ExitThread, so
                        // the loop is skipped.
                        if (!context.IsInitializeError)
                        {
                            Application.Run(context);
                        }
                    }
                }
            }
        }        
    }
}
