/*
 * Exercises the shared WinForms layer on live controls: FormManager's child windows, dialogs,
 * screen lock, messages and titles; NumericTextBox key filtering and value; CustomDataGridView
 * binding with padding rows; header merging in DataGridViewMargeTextBoxColumn, checked both by
 * pixels and by recorded paint bounds; stacked split cells; FlickerLabel colours; and the
 * collection editor form. Protected handlers such as OnKeyDown are reached by name through
 * MainWindow.Invoke, and every test body runs inside Ui.Run.
 */
using Bravevio.Core.Forms;
using Bravevio.Core.Forms.Contents;
using Bravevio.Core.Forms.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravevio.Tests
{
    public class CoreFormsTests
    {
        /// <summary>
        /// Carries the title that GetFormTitle is expected to return at the end of the first test.
        /// </summary>
        [Form("子画面")]
        public class Child : FormBase
        {
        }

        /// <summary>
        /// Exposes the protected FormManager so a test can drive the manager that a form owns.
        /// </summary>
        public class Owner : FormBase
        {
            public IFormManager Manager => this.FormManager;
        }

        /// <summary>
        /// Row type for the bound grid; the grid column reads Name through its DataPropertyName.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
        }

        [Fact]
        public void FormManagerKeepsOneChildPerTypeAndAnswersItsResult() => Ui.Run(() =>
        {
            using (var owner = new FormDriver<Owner>(new Owner()))
            {
                var results = new List<string>();
                var manager = owner.Form.Manager;
                // Every call passes the same four actions, so the order of entries in results
                // shows which outcome closed each child. The first action runs on the child and
                // sets Tag; the others record yes, no and cancel.
                void Show() => manager.Show<Child>(child => child.Tag = "set", child => results.Add("yes"), child => results.Add("no"), child => results.Add("cancel"), false, false, null, null);
                // Single throws unless exactly one Child is open, so each use also checks that no
                // second child appeared.
                Child Open() => Application.OpenForms.OfType<Child>().Single();

                // Two calls in a row must still leave a single child, or Open would fail.
                Show();
                Show();
                Assert.Equal("set", Open().Tag);
                // DialogResult OK before closing is answered by the yes action and No by the no
                // action. A plain Close or CloseForm is answered by the cancel action, which gives
                // the expected list yes, no, cancel, cancel.
                Open().DialogResult = DialogResult.OK;
                Open().Close();
                Show();
                Open().DialogResult = DialogResult.No;
                Open().Close();
                Show();
                // No DialogResult is set here, so this close counts as a cancel.
                Open().Close();
                Show();
                manager.CloseForm<Child>();
                Assert.Empty(Application.OpenForms.OfType<Child>());
                Assert.Equal(new[] { "yes", "no", "cancel", "cancel" }, results);

                // a parameter action that throws leaves no dialog behind and shows the hidden owner
                Assert.Throws<InvalidOperationException>(() => manager.ShowDialog<Child>(child => throw new InvalidOperationException(), null, null, null, true));
                Assert.True(owner.Form.Visible);
                // Setting DialogResult on a modal form closes it, so the Shown handler ends the
                // dialog at once. ShowDialog then returns, and by then the yes action has added
                // its entry.
                manager.ShowDialog<Child>(child => child.Shown += (sender, e) => child.DialogResult = DialogResult.Yes, child => results.Add("dialog yes"));
                Assert.Equal("dialog yes", results.Last());

                // ScreenLock opens exactly one LockForm, and ScreenUnlock closes it again.
                manager.ScreenLock();
                Assert.Single(Application.OpenForms.OfType<LockForm>());
                manager.ScreenUnlock();
                Assert.Empty(Application.OpenForms.OfType<LockForm>());

                // The message goes through the driver, which records its text in Messages; the
                // call is expected to return OK.
                Assert.Equal(DialogResult.OK, manager.ShowMessage("本文", "題名", MessageBoxButtons.OK, MessageBoxIcon.Information));
                Assert.Equal("本文", owner.Messages.Single());
                Assert.Equal("子画面", FormManager.GetFormTitle(new Child()));
                // Owner has no Form attribute, so its title falls back to the type name.
                Assert.Equal("Owner", FormManager.GetFormTitle(owner.Form));
            }
        });

        [Fact]
        public void NumericTextBoxTakesDigitsAndKeepsItsValue() => Ui.Run(() =>
        {
            using (var box = new NumericTextBox())
            {
                // Sends one key to the protected OnKeyDown and reports whether the box suppressed
                // it.
                bool Suppressed(Keys key)
                {
                    var e = new KeyEventArgs(key);
                    MainWindow.Invoke(box, "OnKeyDown", e);
                    return e.SuppressKeyPress;
                }

                // Top-row digits, keypad digits and the period pass; a letter is suppressed.
                Assert.False(Suppressed(Keys.D5));
                Assert.False(Suppressed(Keys.NumPad3));
                Assert.False(Suppressed(Keys.OemPeriod));
                Assert.True(Suppressed(Keys.A));

                // Setting NumericValue writes its text form, so 12.5m gives "12.5".
                box.NumericValue = 12.5m;
                Assert.Equal("12.5", box.Text);
                // Text that does not parse yields a null NumericValue, and leaving the box clears
                // that text.
                box.Text = "1x";
                Assert.Null(box.NumericValue);
                MainWindow.Invoke(box, "OnLeave", EventArgs.Empty);
                Assert.Equal(string.Empty, box.Text);
            }
        });

        [Fact]
        public void CustomDataGridViewPadsRowsAndReturnsBoundItems() => Ui.Run(() =>
        {
            using (var form = new Form { ClientSize = new Size(300, 300) })
            {
                var grid = new CustomDataGridView { Dock = DockStyle.Fill };
                grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name" });
                form.Controls.Add(grid);
                form.Show();
                var items = new List<Item> { new Item { Name = "A" }, new Item { Name = "B" } };
                // SetDataSource fills the visible area with extra rows beyond the two items. It
                // adds nothing to the list itself, whose count stays 2.
                grid.SetDataSource(items);

                Assert.Equal(2, items.Count);
                Assert.True(grid.Rows.Count > 2);
                Assert.Equal(new[] { "A", "B" }, grid.GetDataSource<Item>().Select(item => item.Name));
                // Row 1 holds the second item. Row 2 is a padding row, so it has no bound item and
                // is read-only. An index past all rows, such as 99, also gives null instead of
                // throwing.
                Assert.Equal("B", grid.GetRowBoundItem<Item>(1).Name);
                Assert.Null(grid.GetRowBoundItem<Item>(2));
                Assert.True(grid.Rows[2].ReadOnly);
                Assert.Null(grid.GetRowBoundItem<Item>(99));
                // A second call replaces the earlier source, so only C is read back.
                grid.SetDataSource(new[] { new Item { Name = "C" } });
                Assert.Equal("C", grid.GetDataSource<Item>().Single().Name);

                // a grid filled by hand keeps its own moves
                var unbound = new CustomDataGridView { Dock = DockStyle.Fill };
                unbound.Columns.Add("Name", "Name");
                unbound.Rows.Add("x");
                unbound.Rows.Add("y");
                form.Controls.Add(unbound);
                unbound.BringToFront();
                unbound.CurrentCell = unbound[0, 0];
                var down = new KeyEventArgs(Keys.Down);
                // On a grid filled without a data source, the Down key is not suppressed, and the
                // test then expects one of the two rows to be selected.
                MainWindow.Invoke(unbound, "OnKeyDown", down);
                Assert.False(down.SuppressKeyPress);
                Assert.True(unbound.Rows[0].Selected || unbound.Rows[1].Selected);
            }
        });

        [Fact]
        public void MergedHeaderSpansItsColumnsAndRepeatedValuesMerge() => Ui.Run(() =>
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AllowUserToAddRows = false, ColumnHeadersHeight = 60, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing };
                // The first column has an upper item "寸法" that spans two columns. The second
                // column's upper item is empty with span 0, so the first one covers it. Each
                // column has its own lower item.
                foreach (var (top, span, bottom) in new[] { ("寸法", 2, "長さ"), (null, 0, "幅") })
                {
                    var column = new DataGridViewMargeTextBoxColumn { Width = 100, MargeRepeatedCellValue = true };
                    column.HeaderCellItems.Add(new DataGridViewHeaderCellItem { Text = top, ColumnSpan = span });
                    column.HeaderCellItems.Add(new DataGridViewHeaderCellItem { Text = bottom });
                    grid.Columns.Add(column);
                }

                // Both rows hold "1" in the first column, so MargeRepeatedCellValue has a repeated
                // value to merge.
                grid.Rows.Add("1", "x");
                grid.Rows.Add("1", "y");
                form.Controls.Add(grid);
                form.Show();
                // Lets the form finish its first layout and paint before the grid is drawn into a
                // bitmap.
                Application.DoEvents();
                using (var image = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    grid.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                    // y 15 lies in the upper band of the 60-pixel header and y 45 in the lower
                    // band. x 50 sits inside the first column, which gives the background colour
                    // to compare against.
                    var background = image.GetPixel(50, 15);
                    // the upper item covers both columns: no border at their boundary; the lower row has one
                    Assert.Equal(background, image.GetPixel(grid.Columns[0].Width - 1, 15));
                    // Scans x from Width-2 to Width+1 (98 to 101) on the lower band, where the two
                    // lower items meet and a border line is expected.
                    Assert.Contains(Enumerable.Range(grid.Columns[0].Width - 2, 4).Select(x => image.GetPixel(x, 45)), color => color != background);
                }

                var cell = (DataGridViewMargeTextBoxCell)grid.Rows[1].Cells[0];
                // Row 0 also holds "1", so the value matches. Row 2 is past the last of the two
                // rows, so no match is expected.
                Assert.True(cell.IsSameValue(0, "1"));
                Assert.False(cell.IsSameValue(2, "1"));
            }

            // each item is painted over the columns and rows it spans, at either level
            using (var form = new Form { ClientSize = new Size(600, 200) })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, RowHeadersVisible = false, AllowUserToAddRows = false, ColumnHeadersHeight = 60, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing };
                // (text, column span, row span) of the upper and the lower item of each column
                var layout = new[]
                {
                    new[] { ("A", 2, 1), ("B", 2, 1) },
                    new[] { ((string)null, 0, 1), (null, 0, 1) },
                    new[] { ("D", 2, 1), ("F", 1, 1) },
                    new[] { (null, 0, 1), ("G", 1, 1) },
                    new[] { ("E", 1, 2), (null, 1, 0) },
                };
                // On the upper level, A covers columns 0-1, D covers 2-3, and E covers column 4
                // with row span 2. On the lower level, B covers 0-1, F and G stand alone, and
                // column 4's item is covered by E. So A, B and D should be 200 wide, E, F and G
                // should be 100 wide, and E should be taller than F.
                foreach (var items in layout)
                {
                    // The recording header cell keeps the bounds that each text item is painted
                    // into.
                    var column = new DataGridViewMargeTextBoxColumn { Width = 100, HeaderCell = new RecordingHeaderCell() };
                    foreach (var (text, columnSpan, rowSpan) in items)
                    {
                        column.HeaderCellItems.Add(new DataGridViewHeaderCellItem { Text = text, ColumnSpan = columnSpan, RowSpan = rowSpan });
                    }

                    grid.Columns.Add(column);
                }

                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();
                using (var image = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                {
                    grid.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                }

                // A header can be painted more than once, so items are grouped by text and the
                // last recorded bounds are kept.
                var painted = grid.Columns.Cast<DataGridViewColumn>().SelectMany(column => ((RecordingHeaderCell)column.HeaderCell).Painted).GroupBy(item => item.Key).ToDictionary(group => group.Key, group => group.Last().Value);
                Assert.Equal(new[] { "A", "B", "D", "E", "F", "G" }, painted.Keys.OrderBy(text => text));
                Assert.Equal(new[] { 200, 200, 200, 100, 100, 100 }, new[] { "A", "B", "D", "E", "F", "G" }.Select(text => painted[text].Width));
                // E spans both header levels, so its height must clearly exceed that of F, which
                // covers the lower level only.
                Assert.True(painted["E"].Height > painted["F"].Height + 10, $"{painted["E"]} beside {painted["F"]}");
            }
        });

        /// <summary>Keeps where each header item's text was painted.</summary>
        public class RecordingHeaderCell : DataGridViewMargeColumnHeaderCell
        {
            /// <summary>
            /// Text and bounds of each non-empty item, in paint order; one text may appear several
            /// times.
            /// </summary>
            public List<KeyValuePair<string, Rectangle>> Painted { get; } = new List<KeyValuePair<string, Rectangle>>();

            /// <summary>
            /// Records only non-empty text, then calls the base so the header is still painted as
            /// usual.
            /// </summary>
            protected override void PaintContent(Graphics graphics, Rectangle clipBounds, int rowIndex, Rectangle bounds, DataGridViewCellStyle cellStyle, string text)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    this.Painted.Add(new KeyValuePair<string, Rectangle>(text, bounds));
                }

                base.PaintContent(graphics, clipBounds, rowIndex, bounds, cellStyle, text);
            }
        }

        [Fact]
        public void SplitCellsStackTheirRows() => Ui.Run(() =>
        {
            using (var form = new Form { ClientSize = new Size(300, 200) })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                var column = new DataGridViewSplitTextBoxColumn { Width = 200 };
                grid.Columns.Add(column);
                // The single cell value is a list of two objects; the layout functions below pick
                // which item each stacked line shows.
                grid.Rows.Add(new object[] { new List<object> { "a", "b" } });
                form.Controls.Add(grid);
                form.Show();

                // The test expects each inner list added to
                // SplitLayoutSetValueAndStyleOfHorizontal to add one stacked line. This one shows
                // the first item with the style unchanged.
                column.SplitLayoutSetValueAndStyleOfHorizontal.Add(new List<Func<ICollection<object>, DataGridViewCellStyle, (object, DataGridViewCellStyle)>> { (items, style) => (items.First(), style) });
                grid.AutoResizeRows();
                // Row height with one line, measured after AutoResizeRows.
                var oneRow = grid.Rows[0].Height;
                // A second line showing the last item must make the auto-sized row grow by more
                // than 10 pixels.
                column.SplitLayoutSetValueAndStyleOfHorizontal.Add(new List<Func<ICollection<object>, DataGridViewCellStyle, (object, DataGridViewCellStyle)>> { (items, style) => (items.Last(), style) });
                grid.AutoResizeRows();

                Assert.True(grid.Rows[0].Height > oneRow + 10, $"{grid.Rows[0].Height} after {oneRow}");
                // Items keeps both values of the list, whatever the layout shows.
                Assert.Equal(new object[] { "a", "b" }, ((DataGridViewSplitTextBoxCell)grid.Rows[0].Cells[0]).Items);
            }
        });

        [Fact]
        public void FlickerLabelColoursFollowItsMode() => Ui.Run(() =>
        {
            using (var label = new FlickerLabel())
            {
                // Normal and Error set fixed background colours.
                label.FlickerMode = FlickerLabel.FlickerModeKind.Normal;
                Assert.Equal(label.NormalColor, label.BackColor);
                label.FlickerMode = FlickerLabel.FlickerModeKind.Error;
                Assert.Equal(label.ErrorColor, label.BackColor);
                // In WarningFlicker the colour alternates, so either warning colour is accepted.
                label.FlickerMode = FlickerLabel.FlickerModeKind.WarningFlicker;
                Assert.Contains(label.BackColor, new[] { label.WarningColor, label.WarningDefaultColor });
            }
        });

        [Fact]
        public void CollectionEditorOpensItsForm() => Ui.Run(() =>
        {
            var editor = new CustomCollectionEditor(typeof(List<DataGridViewHeaderCellItem>));
            // CreateCollectionForm is protected, so it is called by reflection; the using block
            // disposes the form it returns.
            using (var form = (Form)typeof(CustomCollectionEditor).GetMethod("CreateCollectionForm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(editor, null))
            {
                form.Show();
                Assert.True(form.Visible);
            }
        });
    }
}
