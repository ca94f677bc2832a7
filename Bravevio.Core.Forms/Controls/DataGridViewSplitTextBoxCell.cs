/*
 * Paints one grid cell as a small table of sub-cells and computes the size that table needs. The
 * owning column supplies two layouts of functions: each function receives the cell's value as a
 * collection of items plus a cloned style and returns the value and style of one sub-cell. A
 * non-empty horizontal layout lays out stacked rows of side-by-side sub-cells. Otherwise a
 * non-empty vertical layout lays out side-by-side columns of stacked sub-cells. Paint runs the
 * shared background, error icon and border steps, then hands the sub-cell grid to a per-layout
 * routine that sizes each slot and draws it through PaintItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Bravevio.Core;

namespace Bravevio.Core.Forms.Controls
{
    public class DataGridViewSplitTextBoxCell : DataGridViewCell
    {
        /// <summary>
        /// Error-icon margins and icon size, used only by GetPreferredSize to reserve room for the
        /// icon when the grid shows cell errors.
        /// </summary>
        private const byte IconMarginWidth = 4, IconMarginHeight = 4;
        private const byte IconsWidth = 12, IconsHeight = 11;

        /// <summary>
        /// Insets in pixels applied inside each sub-cell by PaintItem: text starts 2 below the slot
        /// top, and the slot loses 3 (2 + 1) of height in total.
        /// </summary>
        private const byte VerticalTextMarginTopWithoutWrapping = 2, VerticalTextMarginBottom = 1;

        public DataGridViewSplitTextBoxCell()
        { }

        /// <summary>
        /// Formatted values are strings, so GetFormattedValue results can be cast with "as string"
        /// when measuring and drawing.
        /// </summary>
        public override Type FormattedValueType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// Returning null means the grid hosts no editing control for this cell, so it is
        /// display-only.
        /// </summary>
        public override Type EditType
        {
            get { return null; }
        }

        /// <summary>
        /// Outer collection is the stacked rows; each inner collection holds the functions for the
        /// sub-cells placed left to right in that row. Null when the owning column is not a
        /// DataGridViewSplitTextBoxColumn.
        /// </summary>
        public ICollection<ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>>> SplitLayoutSetValueAndStyleOfHorizontal
        {
            get { return (OwningColumn as DataGridViewSplitTextBoxColumn)?.SplitLayoutSetValueAndStyleOfHorizontal; }
        }

        /// <summary>
        /// Outer collection is the side-by-side columns; each inner collection holds the functions
        /// for the sub-cells stacked top to bottom in that column. Only used when the horizontal
        /// layout is empty. Null when the owning column is not a DataGridViewSplitTextBoxColumn.
        /// </summary>
        public ICollection<ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>>> SplitLayoutSetValueAndStyleOfVertical
        {
            get { return (OwningColumn as DataGridViewSplitTextBoxColumn)?.SplitLayoutSetValueAndStyleOfVertical; }
        }

        /// <summary>
        /// Normalizes Value for the layout functions: a collection is passed as is, null becomes an
        /// empty array, and any other single value becomes a one-element array.
        /// </summary>
        public ICollection<object> Items
        {
            get
            {
                try
                {
                    return (Value is ICollection<object> items) ? items : Value is null ? Array.Empty<object>() : new[] { Value };
                }
                catch (Exception exception)
                {
                    // Any exception thrown while reading Value is swallowed and the cell is
                    // treated as having no items.
                    return Array.Empty<object>();
                }
            }
        }

        /// <summary>
        /// Border widths the grid's advanced cell border style gives a cell that is neither first
        /// displayed row nor column, with no extra single borders. Per BorderWidths, X, Y, Width
        /// and Height hold the left, top, right and bottom widths. Empty when the cell is not
        /// attached to a grid.
        /// </summary>
        private Rectangle StandardBorderWidths
        {
            get
            {
                if (DataGridView is not null)
                {
                    DataGridViewAdvancedBorderStyle dgvabsPlaceholder = new DataGridViewAdvancedBorderStyle();
                    DataGridViewAdvancedBorderStyle dgvabsStandard = AdjustCellBorderStyle(DataGridView.AdvancedCellBorderStyle, dgvabsPlaceholder, false /*singleVerticalBorderAdded*/, false /*singleHorizontalBorderAdded*/, false /*isFirstDisplayedColumn*/, false /*isFirstDisplayedRow*/);
                    return BorderWidths(dgvabsStandard);
                }
                else
                {
                    return Rectangle.Empty;
                }
            }
        }

        public override string ToString()
        {
            // Formats both indexes with the current culture; a shared or detached cell reports -1
            // for them.
            return "DataGridViewSplitTextBoxCell { ColumnIndex=" + ColumnIndex.ToString(CultureInfo.CurrentCulture) + ", RowIndex=" + RowIndex.ToString(CultureInfo.CurrentCulture) + " }";
        }

        /// <summary>
        /// Measures only along the dimension whose constraint is 0; the other component stays 0
        /// unless the error-icon minimum raises it.
        /// </summary>
        protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
        {
            // A detached cell or a shared row (index -1) returns -1,-1 before argument checks run.
            if (DataGridView is null || OwningRow.Index == -1) return new Size(-1, -1);

            if (cellStyle == null) throw new ArgumentNullException(nameof(cellStyle));
            // Exactly one of width and height may be fixed: negatives, or both nonzero, are
            // rejected. Both zero is allowed and measures both sizes.
            if (constraintSize.Width < 0 || constraintSize.Height < 0 || (constraintSize.Width != 0 && constraintSize.Height != 0)) throw new ArgumentException("InvalidArgument=Value of '" + constraintSize.ToString() + "' is not valid for 'constraintSize'.");

            (bool WidthConstraint, bool HeightConstraint) measureOffset = (constraintSize.Width == 0, constraintSize.Height == 0);
            Rectangle borderWidths = StandardBorderWidths;
            // Left plus right border widths (Left and Width of the BorderWidths rectangle) plus
            // horizontal padding, added to every measured sub-cell width.
            int borderAndPaddingWidths = borderWidths.Left + borderWidths.Width + cellStyle.Padding.Horizontal;
            int borderAndPaddingHeights = borderWidths.Top + borderWidths.Height + cellStyle.Padding.Vertical;
            int cx = 0, cy = 0;
            // Fixed extra height per sub-cell row, matching the marginHeight used by the paint
            // routines.
            int marginHeight = 3;
            TextFormatFlags flags = ComputeTextFormatFlagsForCellStyleAlignment(false, cellStyle.Alignment, cellStyle.WrapMode, true);
            // Row height is taken from the first item when it is a string, otherwise from a single
            // space, so every sub-cell row gets the same height.
            int textHeights = MeasureTextSize(graphics, (Items.FirstOrDefault() as string) ?? " ", cellStyle.Font, flags).Height;
            // Vertical overhead per sub-cell row: e.g. a margin of 3 with top and bottom borders
            // of 0 and 1 and vertical padding of 2 gives gaps = 6.
            int gaps = marginHeight + borderAndPaddingHeights;
            if (SplitLayoutSetValueAndStyleOfHorizontal.Count > 0)
            {
                if (measureOffset.WidthConstraint)
                {
                    List<int> wsOfHorizontalCells = new List<int>();
                    foreach (ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>> setValuesAndStyles in SplitLayoutSetValueAndStyleOfHorizontal)
                    {
                        // Each function is invoked with a fresh clone of the style, formatted in
                        // the PreferredSize context and measured with the cell's font; border and
                        // padding widths are added to each result.
                        int[] widths = setValuesAndStyles.Select(predicate => predicate.Invoke(Items, cellStyle.Clone()))
                            .Select(valueAndStyle => GetFormattedValue(valueAndStyle.Value, rowIndex, ref valueAndStyle.Style, null/*valueTypeConverter*/, null/*formattedValueTypeConverter*/, DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.PreferredSize) as string).Select(item => MeasureTextSize(graphics, item, cellStyle.Font, flags).Width + borderAndPaddingWidths).ToArray();
                        // Each row is sized as if all its sub-cells were as wide as its widest
                        // one: widths 40, 55 and 30 give 55 × 3 = 165. An empty row contributes 0.
                        wsOfHorizontalCells.Add(((widths.Count() > 0) ? widths.Max() : 0) * setValuesAndStyles.Count());
                    }
                    // The widest row decides the cell width.
                    cx = wsOfHorizontalCells.Max();
                }
                if (measureOffset.HeightConstraint)
                {
                    // Rows are stacked, so the height is the row count times one text row plus
                    // gaps: 2 rows × (15 + 6) = 42.
                    cy = SplitLayoutSetValueAndStyleOfHorizontal.Count * (textHeights + gaps);
                }
            }
            else if (SplitLayoutSetValueAndStyleOfVertical.Count > 0)
            {
                if (measureOffset.WidthConstraint)
                {
                    List<int> wsOfVerticalCells = new List<int>();
                    foreach (ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>> setValuesAndStyles in SplitLayoutSetValueAndStyleOfVertical)
                    {
                        int[] widths = setValuesAndStyles.Select(predicate => predicate.Invoke(Items, cellStyle.Clone()))
                            .Select(valueAndStyle => GetFormattedValue(valueAndStyle.Value, rowIndex, ref valueAndStyle.Style, null/*valueTypeConverter*/, null/*formattedValueTypeConverter*/, DataGridViewDataErrorContexts.Formatting | DataGridViewDataErrorContexts.PreferredSize) as string).Select(item => MeasureTextSize(graphics, item, cellStyle.Font, flags).Width + borderAndPaddingWidths).ToArray();
                        // Each column contributes the width of its widest sub-cell, or 0 when it
                        // has no functions.
                        wsOfVerticalCells.Add(widths.Count() > 0 ? widths.Max() : 0);
                    }
                    // All columns are sized to the widest one: column maxima 60 and 80 over 2
                    // columns give 80 × 2 = 160.
                    cx = wsOfVerticalCells.Max() * SplitLayoutSetValueAndStyleOfVertical.Count;
                }
                if (measureOffset.HeightConstraint)
                {
                    // Height follows the column with the most stacked sub-cells: columns of 1 and
                    // 3 items with 15 + 6 per item give 3 × 21 = 63.
                    cy = SplitLayoutSetValueAndStyleOfVertical.Max(item => item.Count) * (textHeights + gaps);
                }
            }

            // When error icons are shown, the size never drops below border and padding plus two
            // icon margins plus the icon: width 4·2 + 12 = 20 and height 4·2 + 11 = 19 beyond the
            // borders.
            if (this.DataGridView.ShowCellErrors)
            {
                if (measureOffset.WidthConstraint)
                {
                    cx = Math.Max(cx, borderAndPaddingWidths + IconMarginWidth * 2 + IconsWidth);
                }
                if (measureOffset.HeightConstraint)
                {
                    cy = Math.Max(cy, borderAndPaddingHeights + IconMarginHeight * 2 + IconsHeight);
                }
            }

            return new Size(cx, cy);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Only entry into PaintPrivate here; the paint flag is always true on this path.
            PaintPrivate(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts, true /*paint*/);
        }

        private void PaintPrivate(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts, bool paint)
        {
            // The cell's full bounds are kept for the background, error icon and border; the
            // layout routines receive their own copy.
            Rectangle cellBoundsOfOuter = cellBounds;
            SolidBrush cachedBrush = null;
            try
            {
                Point currentCellAddress = this.DataGridView.CurrentCellAddress;
                bool cellCurrent = currentCellAddress.X == this.ColumnIndex && currentCellAddress.Y == rowIndex;
                // The cell counts as being edited only while it is current and the grid has an
                // editing control.
                bool cellEdited = cellCurrent && this.DataGridView.EditingControl is not null;
                bool cellSelected = (cellState & DataGridViewElementStates.Selected) != 0;

                // Selection color is used only when selection background is requested, the cell is
                // selected and not being edited; the brush is disposed in the finally block.
                cachedBrush = (paintParts.HasFlag(DataGridViewPaintParts.SelectionBackground) && cellSelected && !cellEdited) ?
                    new SolidBrush(cellStyle.SelectionBackColor) : new SolidBrush(cellStyle.BackColor);

                if (paint && paintParts.HasFlag(DataGridViewPaintParts.Background))
                {
                    // Background is filled only for a fully opaque color, clipped to the cell and
                    // the clip bounds.
                    if (cachedBrush.Color.A == 0xff)
                    {
                        Rectangle cellBoundsTmp = cellBoundsOfOuter;
                        cellBoundsTmp.Intersect(clipBounds);
                        graphics.FillRectangle(cachedBrush, cellBoundsTmp);
                    }
                }

                var errorIconBounds = cellBoundsOfOuter;
                // Sub-cells are drawn only when the cell has a positive area, and the horizontal
                // layout wins when both layouts are non-empty.
                if (cellBoundsOfOuter.Width > 0 && cellBoundsOfOuter.Height > 0)
                {
                    Rectangle textBoxBounds = cellBoundsOfOuter;
                    if (SplitLayoutSetValueAndStyleOfHorizontal.Count > 0)
                    {
                        PaintPrivateOfHorizontal(graphics, clipBounds, textBoxBounds, rowIndex, cellState, value, cellStyle, advancedBorderStyle, paintParts, paint);
                    }
                    else if (SplitLayoutSetValueAndStyleOfVertical.Count > 0)
                    {
                        PaintPrivateOfVertical(graphics, clipBounds, textBoxBounds, rowIndex, cellState, value, cellStyle, advancedBorderStyle, paintParts, paint);
                    }
                }

                if (paint && paintParts.HasFlag(DataGridViewPaintParts.ErrorIcon))
                {
                    // In DataGridViewTextBoxCell, this part of Paint will check not only IsInEditMode but also DataGridView.ShowCellErrors. It will not be painted in both cases.
                    // Since the behavior here in Bravevio.Core.Forms is basically consistent, I directly intervened in DataGridView.ShowCellErrors.
                    if (!cellCurrent || !DataGridView.IsCurrentCellInEditMode)
                    {
                        if (this.DataGridView.ShowCellErrors)
                        {
                            PaintErrorIcon(graphics, clipBounds, errorIconBounds, errorText);
                        }
                    }
                }
            }
            finally
            {
                // Paint the cell borders.
                if (paint && paintParts.HasFlag(DataGridViewPaintParts.Border))
                {
                    // Sitting in the finally block, the outer border is still drawn and the brush
                    // still disposed when an earlier paint step throws.
                    PaintBorder(graphics, clipBounds, cellBoundsOfOuter, cellStyle, advancedBorderStyle);
                }
                cachedBrush?.Dispose();
            }
        }

        private void PaintPrivateOfHorizontal(Graphics graphics, Rectangle clipBounds, Rectangle cellBoundsOfOuter, int rowIndex, DataGridViewElementStates cellState, object value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts, bool paint)
        {
            // Border widths of the passed style feed only the bottom-border term of the per-row
            // gap.
            Rectangle borderWidths = BorderWidths(advancedBorderStyle);
            Rectangle cellBoundsOfInner = cellBoundsOfOuter;
            bool cellSelected = (cellState & DataGridViewElementStates.Selected) != 0;
            List<ICollection<int>> widthsOfHorizontalCells = new List<ICollection<int>>();
            List<int> heightsOfHorizontalCells = new List<int>();
            int marginHeight = 3;
            int gaps = marginHeight + cellStyle.Padding.Vertical + borderWidths.Bottom;
            foreach (ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>> setValuesAndStyles in SplitLayoutSetValueAndStyleOfHorizontal)
            {
                int verticalCount = setValuesAndStyles.Count;
                // The remainder of width left over by integer division is spread across the row.
                // For width 103 and 4 sub-cells the remainder 3 yields extras (3+0)/4, (3+1)/4,
                // (3+2)/4, (3+3)/4 = 0,1,1,1, so with a base of 25 the slots are 25, 26, 26, 26
                // and add up to 103.
                int extraSpaceOfWidth = cellBoundsOfInner.Width % verticalCount;
                widthsOfHorizontalCells.Add(Enumerable.Range(0, verticalCount)
                    .Select(index => ((extraSpaceOfWidth + index) / verticalCount)).ToArray());
            }
            int horizontalCount = SplitLayoutSetValueAndStyleOfHorizontal.Count;
            // Extra height beyond the minimum rows is shared the same way only when the rows fit:
            // spare 10 over 3 rows gives 3, 3, 4. When they do not fit the list stays empty and
            // every row gets its minimum height.
            if (horizontalCount * (cellStyle.Font.Height + gaps) < cellBoundsOfInner.Height)
            {
                int extraSpaceOfHeight = cellBoundsOfInner.Height - horizontalCount * (cellStyle.Font.Height + gaps);
                heightsOfHorizontalCells.AddRange(Enumerable.Range(0, horizontalCount)
                    .Select(index => ((extraSpaceOfHeight + index) / horizontalCount)));
            }
            for (int horizontalIndex = 0; horizontalIndex < SplitLayoutSetValueAndStyleOfHorizontal.Count; horizontalIndex++)
            {
                ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>> setValuesAndStylesOfHorizontal = SplitLayoutSetValueAndStyleOfHorizontal.ElementAt(horizontalIndex);
                Rectangle cellBoundsOfNested = cellBoundsOfInner;
                // ElementAtOrDefault yields 0 when no extra heights were computed.
                int cellHeight = cellStyle.Font.Height + heightsOfHorizontalCells.ElementAtOrDefault(horizontalIndex) + gaps;
                for (int index = 0; index < setValuesAndStylesOfHorizontal.Count; index++)
                {
                    Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)> setValuesAndStyle = setValuesAndStylesOfHorizontal.ElementAt(index);
                    // Base width comes from the unchanged full width, since only X advances across
                    // the row.
                    int setWidthOfNested = cellBoundsOfNested.Width / setValuesAndStylesOfHorizontal.Count;
                    int cellWidth = setWidthOfNested + (widthsOfHorizontalCells.ElementAtOrDefault(horizontalIndex)?.ElementAtOrDefault(index) ?? 0);
                    if (paint && paintParts.HasFlag(DataGridViewPaintParts.ContentBackground))
                    {
                        Rectangle cellBoundsOfPaint = cellBoundsOfNested;
                        // Sub-cells outside the clip bounds are not formatted or drawn, but their
                        // width still advances the X position.
                        cellBoundsOfPaint.Intersect(clipBounds);
                        if (!cellBoundsOfPaint.IsEmpty)
                        {
                            bool cellReadOnly = (cellState & DataGridViewElementStates.ReadOnly) != 0;
                            (object Value, DataGridViewCellStyle Style) valueAndStyle = setValuesAndStyle.Invoke(GetItems(value), cellStyle.Clone());
                            // The remaining area is passed as the slot bounds, while cellWidth and
                            // cellHeight set the actual text and border box.
                            PaintItem(graphics, cellBoundsOfNested, rowIndex, valueAndStyle.Value, valueAndStyle.Style, advancedBorderStyle, cellWidth, cellHeight, cellReadOnly, paintParts.HasFlag(DataGridViewPaintParts.SelectionBackground) && cellSelected);
                        }
                    }
                    cellBoundsOfNested.X += cellWidth;
                }
                // Rows consume height from the top; once none is left, later rows are not drawn.
                cellBoundsOfInner.Y += cellHeight;
                cellBoundsOfInner.Height -= cellHeight;
                if (cellBoundsOfInner.Height <= 0) break;
            }
        }

        private void PaintPrivateOfVertical(Graphics graphics, Rectangle clipBounds, Rectangle cellBoundsOfOuter, int rowIndex, DataGridViewElementStates cellState, object value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts, bool paint)
        {
            Rectangle borderWidths = BorderWidths(advancedBorderStyle);
            Rectangle cellBoundsOfInner = cellBoundsOfOuter;
            bool cellSelected = (cellState & DataGridViewElementStates.Selected) != 0;
            List<int> widthsOfVerticalCells = new List<int>();
            List<ICollection<int>> heightsOfVerticalCells = new List<ICollection<int>>();
            int marginHeight = 3;
            int gaps = marginHeight + cellStyle.Padding.Vertical + borderWidths.Bottom;
            int verticalCount = SplitLayoutSetValueAndStyleOfVertical.Count;
            // Column widths share the width remainder like the horizontal rows: width 100 over 3
            // columns gives remainder 1 and extras 0, 0, 1, so 33, 33, 34.
            int extraSpaceOfWidth = cellBoundsOfInner.Width % verticalCount;
            widthsOfVerticalCells.AddRange(Enumerable.Range(0, verticalCount).Select(index => ((extraSpaceOfWidth + index) / verticalCount)));
            foreach (ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>> setValuesAndStyles in SplitLayoutSetValueAndStyleOfVertical)
            {
                int horizontalCount = setValuesAndStyles.Count;
                // Extra height is computed per column from its own item count; a column too short
                // for its items gets all-zero extras.
                if (horizontalCount * (cellStyle.Font.Height + gaps) < cellBoundsOfInner.Height)
                {
                    int extraSpaceOfHeight = cellBoundsOfInner.Height - horizontalCount * (cellStyle.Font.Height + gaps);
                    heightsOfVerticalCells.Add(Enumerable.Range(0, horizontalCount)
                        .Select(index => ((extraSpaceOfHeight + index) / horizontalCount)).ToArray());
                }
                else
                {
                    heightsOfVerticalCells.Add(Enumerable.Range(0, horizontalCount)
                        .Select(_ => 0).ToArray());
                }
            }
            for (int verticalIndex = 0; verticalIndex < SplitLayoutSetValueAndStyleOfVertical.Count; verticalIndex++)
            {
                ICollection<Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)>> setValuesAndStylesOfVertical = SplitLayoutSetValueAndStyleOfVertical.ElementAt(verticalIndex);
                Rectangle cellBoundsOfNested = cellBoundsOfInner;
                // Base width uses the full inner width, which is not reduced as X advances.
                int setWidthOfNested = cellBoundsOfNested.Width / SplitLayoutSetValueAndStyleOfVertical.Count;
                int cellWidth = setWidthOfNested + (widthsOfVerticalCells.ElementAtOrDefault(verticalIndex));
                for (int index = 0; index < setValuesAndStylesOfVertical.Count; index++)
                {
                    Func<ICollection<object>, DataGridViewCellStyle, (object Value, DataGridViewCellStyle Style)> setValuesAndStyle = setValuesAndStylesOfVertical.ElementAt(index);
                    int heightOfText = cellStyle.Font.Height;
                    // Each stacked sub-cell is one font height plus its share of spare height plus
                    // the gap.
                    int cellHeight = heightOfText + (heightsOfVerticalCells.ElementAtOrDefault(verticalIndex)?.ElementAtOrDefault(index) ?? 0) + gaps;
                    if (paint && paintParts.HasFlag(DataGridViewPaintParts.ContentBackground))
                    {
                        Rectangle cellBoundsOfPaint = cellBoundsOfNested;
                        cellBoundsOfPaint.Intersect(clipBounds);
                        // Sub-cells outside the clip bounds are skipped, but their height still
                        // moves Y down.
                        if (!cellBoundsOfPaint.IsEmpty)
                        {
                            bool cellReadOnly = (cellState & DataGridViewElementStates.ReadOnly) != 0;
                            (object Value, DataGridViewCellStyle Style) valueAndStyle = setValuesAndStyle.Invoke(GetItems(value), cellStyle.Clone());
                            PaintItem(graphics, cellBoundsOfNested, rowIndex, valueAndStyle.Value, valueAndStyle.Style, advancedBorderStyle, cellWidth, cellHeight, cellReadOnly, paintParts.HasFlag(DataGridViewPaintParts.SelectionBackground) && cellSelected);
                        }
                    }
                    cellBoundsOfNested.Y += cellHeight;
                    cellBoundsOfNested.Height -= cellHeight;
                    // Items that no longer fit in the column's remaining height are dropped.
                    if (cellBoundsOfNested.Height <= 0) break;
                }
                // Next column starts right after this one's width.
                cellBoundsOfInner.X += cellWidth;
            }
        }

        private void PaintItem(Graphics graphics, Rectangle textBoxBounds, int rowIndex, object value, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, int textWidth, int textHeight, bool cellReadOnly, bool cellSelected)
        {
            // Formats with the Display context; the style may be replaced through the ref argument
            // before flags and colors are read from it.
            string formattedString = GetFormattedValue(value, rowIndex, ref cellStyle, null/*valueTypeConverter*/, null/*formattedValueTypeConverter*/, DataGridViewDataErrorContexts.Display) as string;
            TextFormatFlags flags = ComputeTextFormatFlagsForCellStyleAlignment(false, cellStyle.Alignment, cellStyle.WrapMode, true);
            // Despite its name, this holds the border widths (left, top, right, bottom in X, Y,
            // Width, Height) used to inset the text box.
            Rectangle errorIconBounds = BorderWidths(advancedBorderStyle);
            Rectangle borderBounds = new Rectangle(textBoxBounds.Left, textBoxBounds.Top, textWidth, textHeight)/* For Border */;
            byte verticalFitting = VerticalTextMarginTopWithoutWrapping; /* (placed at the top) */
            int verticalLast = verticalFitting + VerticalTextMarginBottom;
            // Text box: the slot's top-left with the given width, moved down 2 and shortened by 3
            // for the fixed margins, then inset by border widths and padding.
            Rectangle textBoxBoundsAdjusted = new Rectangle(textBoxBounds.Left, textBoxBounds.Top + verticalFitting, textWidth, textHeight - verticalLast);
            textBoxBoundsAdjusted.Offset(errorIconBounds.X, errorIconBounds.Y);
            textBoxBoundsAdjusted.Width -= errorIconBounds.Width;
            textBoxBoundsAdjusted.Height -= errorIconBounds.Height;
            if (cellStyle.Padding != Padding.Empty)
            {
                textBoxBoundsAdjusted.Offset(cellStyle.Padding.Left, cellStyle.Padding.Top);
                textBoxBoundsAdjusted.Width -= cellStyle.Padding.Horizontal;
                textBoxBoundsAdjusted.Height -= cellStyle.Padding.Vertical;
            }
            // Swap the clip rectangle - and be sure it is restored in the end
            using (Region saveClip = graphics.Clip)
            {
                // Clipping to the remaining slot area keeps the text and border from spilling into
                // neighbouring sub-cells; PreserveGraphicsClipping in the flags makes TextRenderer
                // honour it.
                graphics.SetClip(textBoxBounds);
                Color dgvCellForeColor = cellStyle.ForeColor;
                if (cellSelected)
                {
                    dgvCellForeColor = cellStyle.SelectionForeColor;
                }
                TextRenderer.DrawText(graphics, formattedString, cellStyle.Font, textBoxBoundsAdjusted, dgvCellForeColor, flags);
                // Shifting by -1,-1 puts the right and bottom lines at the box's last pixel inside
                // the slot while the left and top lines fall outside the clip, so neighbours are
                // divided by a single grid-colored line.
                borderBounds.Offset(-1, -1);
                using (var pen = new Pen(this.DataGridView?.GridColor ?? SystemColors.ControlDarkDark))
                {
                    graphics.DrawRectangle(pen, borderBounds);
                }
                // Restores the clip taken before SetClip; the using block then disposes that saved
                // region.
                graphics.Clip = saveClip;
            }
        }

        /// <summary>
        /// Same normalization as Items, but for the value passed into Paint instead of the Value
        /// property.
        /// </summary>
        private ICollection<object> GetItems(object value) => (value is ICollection<object> items) ? items : value is null ? Array.Empty<object>() : new[] { value };

        /// <summary>
        /// Every call in this file passes rightToLeft false and ellipsis true, so the right-to-left
        /// branches stay unused here.
        /// </summary>
        private TextFormatFlags ComputeTextFormatFlagsForCellStyleAlignment(bool rightToLeft, DataGridViewContentAlignment alignment, DataGridViewTriState wrapMode, bool ellipsis)
        {
            TextFormatFlags flags = TextFormatFlags.Default;
            TextFormatFlags hRightFlag = TextFormatFlags.Right;
            // In right-to-left mode the left and right meanings swap: left alignments get the
            // Right flag and right alignments get none.
            if (rightToLeft)
            {
                flags = TextFormatFlags.Right;
                hRightFlag = TextFormatFlags.Default;
            }
            Dictionary<DataGridViewContentAlignment, TextFormatFlags> translateAlignment = new Dictionary<DataGridViewContentAlignment, TextFormatFlags> {
                {DataGridViewContentAlignment.TopLeft, TextFormatFlags.Default | flags},
                {DataGridViewContentAlignment.TopCenter, TextFormatFlags.HorizontalCenter},
                {DataGridViewContentAlignment.TopRight, TextFormatFlags.Default | hRightFlag},
                {DataGridViewContentAlignment.MiddleLeft, TextFormatFlags.VerticalCenter | flags},
                {DataGridViewContentAlignment.MiddleCenter, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter},
                {DataGridViewContentAlignment.MiddleRight, TextFormatFlags.VerticalCenter | hRightFlag},
                {DataGridViewContentAlignment.BottomLeft, TextFormatFlags.Bottom | flags},
                {DataGridViewContentAlignment.BottomCenter, TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter},
                {DataGridViewContentAlignment.BottomRight, TextFormatFlags.Bottom | hRightFlag}
            };
            TextFormatFlags flags2 = TextFormatFlags.Default;
            // Alignments not in the table, such as NotSet, fall back to Default, which draws
            // top-left.
            if (translateAlignment.ContainsKey(alignment))
            {
                flags2 = translateAlignment[alignment];
            }
            // Only an explicit False wrap mode forces a single line; True and NotSet both allow
            // word breaks.
            if (wrapMode == DataGridViewTriState.False)
            {
                flags2 |= TextFormatFlags.SingleLine;
            }
            else
            {
                flags2 |= TextFormatFlags.WordBreak;
            }
            if (rightToLeft)
            {
                flags2 |= TextFormatFlags.RightToLeft;
            }
            if (ellipsis)
            {
                flags2 |= TextFormatFlags.EndEllipsis;
            }
            // NoPrefix draws ampersands literally instead of as mnemonic underlines, and
            // PreserveGraphicsClipping keeps the clip set by PaintItem in effect.
            flags2 |= TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping;
            return flags2;
        }
    }
}
