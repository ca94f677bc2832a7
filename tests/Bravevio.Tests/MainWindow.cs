using Bravevio.CsvViewer.Forms.Contents.Main;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Bravevio.Tests
{
    /// <summary>
    /// Drives Fm_Main the way a user does: drops a file, picks conditions and presses buttons
    /// through the handlers the designer wires. Message boxes are answered and their texts kept.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private readonly Timer _answerer = new Timer { Interval = 100 };

        public MainWindow(List<string[]> data = null, string title = "", string mode = "")
        {
            this.Form = new Fm_Main(data, title, mode);
            _answerer.Tick += (sender, e) => this.AnswerMessageBoxes();
            _answerer.Start();
            this.Form.Show();
            Application.DoEvents();
        }

        public Fm_Main Form { get; }

        /// <summary>Texts of the message boxes shown so far.</summary>
        public List<string> Messages { get; } = new List<string>();

        public static string Sample(string prefix) =>
            Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), prefix + "*.csv").Single();

        public T Get<T>(string name) => (T)typeof(Fm_Main).GetField(name, Private).GetValue(this.Form);

        public object Call(string method, params object[] args)
        {
            var result = typeof(Fm_Main).GetMethod(method, Private).Invoke(this.Form, args);
            Application.DoEvents();
            return result;
        }

        public void Click(string handler) => this.Call(handler, this.Form, EventArgs.Empty);

        public void Drop(params string[] paths) =>
            this.Call("Fm_Main_DragDrop", this.Form, new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

        /// <summary>Selects categories in the list the window shows for the file type.</summary>
        public void ChooseCategories(params string[] categories)
        {
            var list = this.Get<ListBox>("lbCondition1");
            var checkedList = this.Get<CheckedListBox>("clbCondition1");
            if (list.Visible)
            {
                foreach (var category in categories)
                {
                    list.SetSelected(list.Items.IndexOf(category), true);
                }
            }
            else
            {
                foreach (var category in categories)
                {
                    checkedList.SetItemChecked(checkedList.Items.IndexOf(category), true);
                }
            }

            Application.DoEvents();
        }

        public DataGridView Results => this.Get<DataGridView>("dgvSearchResult");

        public DataGridView Totals => this.Get<DataGridView>("dgvCalcResult");

        public static List<string> Row(DataGridViewRow row) => row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value?.ToString()).ToList();

        private void AnswerMessageBoxes()
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().FullName.Contains("MessageBox")).ToList())
            {
                var text = box.GetType().GetFields(Private).Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(box) as string).FirstOrDefault(value => !string.IsNullOrEmpty(value) && value != box.Text);
                this.Messages.Add(text);
                box.DialogResult = DialogResult.OK;
                box.Close();
            }
        }

        public void Dispose()
        {
            _answerer.Dispose();
            this.Form.Close();
            this.Form.Dispose();
        }
    }
}
