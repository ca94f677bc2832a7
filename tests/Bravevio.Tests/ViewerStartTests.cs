/*
 * Starts the viewer's main context on the shared UI thread with no settings file present, and
 * checks the main window's title and prompt. A second test checks that DataManager.Initialize
 * reads a settings file when one exists and returns 0 once it is gone. Both tests use the same
 * settings path and delete the file to reset state.
 */
using Bravevio.CsvViewer;
using Bravevio.CsvViewer.Data;
using Bravevio.CsvViewer.Forms.Contents.Main;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Bravevio.Tests
{
    public class ViewerStartTests
    {
        /// <summary>
        /// The path resolves beside the test binaries' folder. For example, a base directory of
        /// bin/Debug/ gives bin/Configs/System.Inf.
        /// </summary>
        internal static readonly string SettingsPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "Configs", "System.Inf"));

        internal static void WriteSettings(params string[] lines)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            // Callers pass KEY,value lines, which are stored in Shift_JIS encoding.
            File.WriteAllLines(SettingsPath, lines, Encoding.GetEncoding("Shift_JIS"));
        }

        [Fact]
        public void WithoutSettingsTheMainViewerOpensAndClosingEndsTheContext()
        {
            File.Delete(SettingsPath);
            // BootMode is static, so a value left by the other test is cleared here first.
            DataManager.BootMode = null;
            string title = null, prompt = null;
            Ui.Run(() =>
            {
                using (var context = new MainContext())
                using (var timer = new Timer { Interval = 200 })
                {
                    Assert.False(context.IsInitializeError);
                    // The handler polls every 200 ms until the form is visible, then records its
                    // texts and closes it. Closing the form is what lets Application.Run below
                    // return.
                    timer.Tick += (sender, e) =>
                    {
                        var form = (Fm_Main)MainWindow.Field(context, "_mainForm");
                        if (form != null && form.Visible)
                        {
                            timer.Stop();
                            title = form.Text;
                            prompt = form.Controls.Find("lblInputInfo", true).Single().Text;
                            form.Close();
                        }
                    };
                    timer.Start();
                    // This call runs a message loop on the UI thread until the context exits.
                    Application.Run(context);
                }
            });

            Assert.Equal("CSV Viewer", title);
            Assert.Equal("対象ファイルをドラッグ＆ドロップしてください", prompt);
        }

        [Fact]
        public void SettingsFileIsReadWhenPresent()
        {
            WriteSettings("SERVER_NAME,127.0.0.1", "PORT_NO,18080", "SERVICE_NAME,api", "UPLOAD_SIZE,1024", "BOOT_MODE,DB", "APPKN_ID,CSV01");
            try
            {
                // Initialize is expected to return 1 when the file was found and read.
                Assert.Equal(1, DataManager.Initialize());
                Assert.Equal(("127.0.0.1", "18080", "api", "DB", "CSV01"), (DataManager.ServerName, DataManager.PortNo, DataManager.ServiceName, DataManager.BootMode, DataManager.AppKnId));
            }
            finally
            {
                File.Delete(SettingsPath);
            }

            // With the file deleted, Initialize is expected to return 0.
            Assert.Equal(0, DataManager.Initialize());
        }
    }
}
