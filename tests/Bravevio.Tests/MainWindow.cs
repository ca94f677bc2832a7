using Bravevio.CsvViewer.Forms.Contents.Main;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Bravevio.Tests
{
    /// <summary>
    /// Drives Fm_Main the way a user does: drops a file, picks conditions and presses buttons
    /// through the handlers the designer wires. Message boxes are answered and their texts kept.
    /// </summary>
    internal sealed class MainWindow : FormDriver<Fm_Main>
    {
        public MainWindow(List<string[]> data = null, string title = "", string mode = "")
            : base(new Fm_Main(data, title, mode))
        {
        }

        public static string Sample(string prefix) =>
            Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), prefix + "*.csv").Single();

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
    }

    /// <summary>
    /// Shows a form and answers what it opens: message boxes are closed and their texts kept,
    /// dialogs are handed to the actions given.
    /// </summary>
    internal class FormDriver<TForm> : IDisposable
        where TForm : Form
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Two timers: Mono does not raise a timer's Tick again while its handler runs, and a
        // dialog handler may itself open a message box.
        private readonly Timer _answerer = new Timer { Interval = 100 };

        private readonly Timer _dialogTimer = new Timer { Interval = 150 };

        public FormDriver(TForm form)
        {
            this.Form = form;
            _answerer.Tick += (sender, e) => this.AnswerMessageBoxes();
            _answerer.Start();
            _dialogTimer.Tick += (sender, e) => this.ActOnDialogs();
            _dialogTimer.Start();
            this.Form.Show();
            Application.DoEvents();
        }

        public TForm Form { get; }

        /// <summary>Texts of the message boxes shown so far.</summary>
        public List<string> Messages { get; } = new List<string>();

        private readonly Dictionary<Type, Action<Form>> _dialogs = new Dictionary<Type, Action<Form>>();

        /// <summary>Acts on the next dialog of the type once it is shown (modal dialogs block the caller).</summary>
        public void WhenShown<TDialog>(Action<TDialog> action)
            where TDialog : Form => _dialogs[typeof(TDialog)] = form => action((TDialog)form);

        public static object Field(object owner, string name) => owner.GetType().GetField(name, Private).GetValue(owner);

        public static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Private).Invoke(owner, args);
            Application.DoEvents();
        }

        public T Get<T>(string name) => (T)typeof(TForm).GetField(name, Private).GetValue(this.Form);

        /// <summary>Pumps messages until the condition holds (background work posts back to the form).</summary>
        public void WaitFor(Func<bool> condition)
        {
            for (var i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            Assert.True(condition(), "the form did not get there in time");
        }

        public object Call(string method, params object[] args)
        {
            var result = typeof(TForm).GetMethod(method, Private).Invoke(this.Form, args);
            Application.DoEvents();
            return result;
        }

        public void Click(string handler) => this.Call(handler, this.Form, EventArgs.Empty);

        private void ActOnDialogs()
        {
            foreach (var dialog in Application.OpenForms.Cast<Form>().Where(form => form.Visible && _dialogs.ContainsKey(form.GetType())).ToList())
            {
                var action = _dialogs[dialog.GetType()];
                _dialogs.Remove(dialog.GetType());
                action(dialog);
            }
        }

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
            _dialogTimer.Dispose();
            this.Form.Close();
            this.Form.Dispose();
        }
    }
}
