// Example of the controls of Bravevio.Core.Forms that the viewer itself does not use.
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Forms.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CoreFormsExample
{
    /// <summary>A child form opened through FormManager.</summary>
    [Form("子画面")]
    public class ChildForm : FormBase
    {
        /// <summary>
        /// The OK button carries DialogResult.OK, the result this form is given when the button is
        /// pressed while it is shown as a dialog.
        /// </summary>
        public ChildForm()
        {
            this.Text = "子画面";
            var ok = new CustomButton { Text = "OK", ButtonType = CustomButton.ButtonTypeKind.Ok, DialogResult = DialogResult.OK, Location = new Point(100, 100) };
            this.Controls.Add(ok);
        }
    }

    /// <summary>
    /// Row type for the padded grid; its property names match the columns' DataPropertyName values
    /// Name and Count.
    /// </summary>
    public class Item
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }

    public class ExampleForm : FormBase
    {
        public ExampleForm()
        {
            this.Text = "Bravevio.Core.Forms example";
            this.ClientSize = new Size(900, 620);

            // merged two-level header: "寸法" spans the first two columns
            var merged = new DataGridView { Location = new Point(10, 10), Size = new Size(420, 150), RowHeadersVisible = false, AllowUserToAddRows = false, ColumnHeadersHeight = 48 };
            // Each tuple is (top header text, number of columns the top text spans, bottom header
            // text); the second column passes a null top text with span 0 because the first
            // column's top item already spans it.
            foreach (var (top, span, bottom) in new[] { ("寸法", 2, "長さ"), (null, 0, "幅"), ("判定", 1, "結果") })
            {
                // Only the 結果 column sets MargeRepeatedCellValue, so of the rows added below, only
                // its first two values (OK, OK) form a run of equal values.
                var column = new DataGridViewMargeTextBoxColumn { HeaderText = bottom, Width = 130, MargeRepeatedCellValue = bottom == "結果" };
                column.HeaderCellItems.Add(new DataGridViewHeaderCellItem { Text = top, ColumnSpan = span });
                column.HeaderCellItems.Add(new DataGridViewHeaderCellItem { Text = bottom });
                merged.Columns.Add(column);
            }

            merged.Rows.Add("100.2", "20.1", "OK");
            merged.Rows.Add("99.1", "19.8", "OK");
            merged.Rows.Add("101.5", "20.4", "NG");

            // split cells: each cell shows its items on two rows
            var split = new DataGridView { Location = new Point(10, 170), Size = new Size(420, 150), RowHeadersVisible = false, AllowUserToAddRows = false };
            var splitColumn = new DataGridViewSplitTextBoxColumn { HeaderText = "作業 / 結果", Width = 300 };
            // The first list holds functions for items 0 and 1 of the cell's value and the second
            // list holds one function for item 2, which also sets a honeydew back colour on the
            // style it is given; a value with fewer than three items would throw in these lambdas.
            splitColumn.SplitLayoutSetValueAndStyleOfHorizontal.Add(new List<Func<ICollection<object>, DataGridViewCellStyle, (object, DataGridViewCellStyle)>>
            {
                (items, style) => (new List<object>(items)[0], style),
                (items, style) => (new List<object>(items)[1], style),
            });
            splitColumn.SplitLayoutSetValueAndStyleOfHorizontal.Add(new List<Func<ICollection<object>, DataGridViewCellStyle, (object, DataGridViewCellStyle)>>
            {
                (items, style) => { style.BackColor = Color.Honeydew; return (new List<object>(items)[2], style); },
            });
            split.Columns.Add(splitColumn);
            // Each row has one cell, whose value is a three-item list of code, process and result.
            split.Rows.Add(new object[] { new List<object> { "P001", "成形", "OK" } });
            split.Rows.Add(new object[] { new List<object> { "P002", "仕上", "NG" } });
            split.AutoResizeRows();

            // CustomDataGridView pads the list with empty rows
            var padded = new CustomDataGridView { Location = new Point(10, 330), Size = new Size(420, 180) };
            padded.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "名称", Width = 200 });
            padded.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Count", HeaderText = "数", Width = 100 });
            // The data source is set in the Load handler rather than in the constructor; the
            // column DataPropertyName values pick the Item properties by name.
            this.Load += (sender, e) => padded.SetDataSource(new List<Item> { new Item { Name = "部品A", Count = 3 }, new Item { Name = "部品B", Count = 5 } });

            var group = new CustomGroupBox { Text = "入力", Location = new Point(450, 10), Size = new Size(430, 150) };
            var number = new NumericTextBox { Location = new Point(15, 30), Width = 150, NumericValue = 12.5m };
            var flicker = new FlickerLabel { Text = "警告", Location = new Point(15, 70), Size = new Size(150, 30), TextAlign = ContentAlignment.MiddleCenter, FlickerMode = FlickerLabel.FlickerModeKind.WarningFlicker };
            // Swatch supplies the two images as solid squares of the same 64 by 64 size as the
            // panel.
            var switchPanel = new SwitchImagePanel { Location = new Point(200, 30), Size = new Size(64, 64), IsAutoSwitch = true, SwitchImage1 = Swatch(Color.SteelBlue), SwitchImage2 = Swatch(Color.Orange) };
            var open = new CustomButton { Text = "子画面", Location = new Point(300, 30), Size = new Size(100, 30) };
            // ShowDialog gets two callbacks: the first does nothing, and the second changes this
            // form's title to 子画面: OK.
            open.Click += (sender, e) => this.FormManager.ShowDialog<ChildForm>(child => { }, child => this.Text = "子画面: OK");
            group.Controls.AddRange(new Control[] { number, flicker, switchPanel, open });

            // category / tab buttons switch the pages of a CustomTabControl
            var tabs = new CustomTabControl { Location = new Point(450, 210), Size = new Size(430, 150) };
            tabs.TabPages.Add(new TabPage("A") { BackColor = Color.AliceBlue });
            tabs.TabPages.Add(new TabPage("B") { BackColor = Color.MistyRose });
            tabs.TabPages[0].Controls.Add(new CustomLabel { Text = "ページ A", Location = new Point(10, 10), AutoSize = true });
            tabs.TabPages[1].Controls.Add(new CustomLabel { Text = "ページ B", Location = new Point(10, 10), AutoSize = true });
            var first = new CategoryButton { Text = "カテゴリ A", Location = new Point(450, 170), Size = new Size(120, 30), IsSelected = true };
            var second = new TabControlButton { Text = "タブ B", Location = new Point(580, 170), Size = new Size(120, 30) };
            // Each click handler selects its tab page and keeps the two buttons' IsSelected flags
            // opposite; first starts selected to match page 0, which is shown at start.
            first.Click += (sender, e) => { tabs.SelectedIndex = 0; first.IsSelected = true; second.IsSelected = false; };
            second.Click += (sender, e) => { tabs.SelectedIndex = 1; second.IsSelected = true; first.IsSelected = false; };

            var status = new StatusStrip();
            status.Items.Add(new ToolStripStatusClock());

            this.Controls.AddRange(new Control[] { merged, split, padded, group, first, second, tabs, status });
        }

        /// <summary>
        /// Returns a new 64 by 64 bitmap filled with one colour; the Graphics is disposed here, but
        /// the bitmap passes to the caller, which then owns it.
        /// </summary>
        private static Image Swatch(Color color)
        {
            var image = new Bitmap(64, 64);
            using (var graphics = Graphics.FromImage(image))
            {
                graphics.Clear(color);
            }

            return image;
        }
    }

    public static class Program
    {
        /// <summary>
        /// The Windows Forms UI thread must run in a single-threaded apartment for features such as
        /// the clipboard and common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Called before any form or control is created, so the controls pick up visual styles.
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
