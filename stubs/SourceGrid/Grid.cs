// Stands in for SourceGrid 4.x (SourceGrid.Grid), which no package registry serves here. The grid
// keeps SourceGrid's model (rows and columns of cells, row 0 being the fixed header row) and shows
// it in the WinForms DataGridView it derives from: the header row becomes the DataGridView column
// headers, model row r (r >= 1) is DataGridView row r - 1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SourceGrid
{
    /// <summary>What a click selects: the cell or its whole row.</summary>
    public enum GridSelectionMode
    {
        Cell,
        Row
    }

    /// <summary>How SourceGrid stores cells. Kept for the designer; it changes nothing here.</summary>
    public enum CellOptimizeMode
    {
        ForRows,
        ForColumns
    }

    /// <summary>
    /// A grid of cells. Set ColumnsCount and FixedRows, insert rows with Rows.Insert, put cells
    /// with grid[row, column] = new Cells.Cell(...). With FixedRows set, row 0 is the header row
    /// and is shown as the column headers; the data rows are 1 to RowsCount - 1. Cells are not
    /// edited in place; a check box cell flips when its box is clicked.
    /// </summary>
    public class Grid : DataGridView
    {
        private readonly List<GridRow> m_RowList = new List<GridRow>();
        private readonly List<GridColumn> m_ColumnList = new List<GridColumn>();
        private readonly GridRows m_Rows;
        private readonly GridColumns m_Columns;
        private Selection.SelectionBase m_Selection;
        private GridSelectionMode m_SelectionMode;
        private int m_FixedRows;
        private bool m_EnableSort = true;
        private CellOptimizeMode m_OptimizeMode = CellOptimizeMode.ForRows;
        // Header rows the view shows now (0 or 1) and a count that is above 0 while this class
        // itself changes the view, so that the DataGridView's own events are not taken as the
        // user's.
        private int m_ViewHeaderRows;
        private int m_Updating;
        private int m_SortColumn = -1;
        private bool m_SortAscending;

        public Grid()
        {
            m_Rows = new GridRows(this);
            m_Columns = new GridColumns(this);
            m_Updating++;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToOrderColumns = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            MultiSelect = false;
            base.SelectionMode = DataGridViewSelectionMode.CellSelect;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            EnableHeadersVisualStyles = false;
            ColumnHeadersVisible = false;
            RowTemplate.Height = DefaultHeight;
            m_Updating--;
            SelectionMode = GridSelectionMode.Cell;
        }

        /// <summary>Height of a new row.</summary>
        public int DefaultHeight
        {
            get { return 20; }
        }

        /// <summary>Width of a new column.</summary>
        public int DefaultWidth
        {
            get { return 50; }
        }

        public int ColumnsCount
        {
            get { return m_ColumnList.Count; }
            set { m_Columns.SetCount(value); }
        }

        public int RowsCount
        {
            get { return m_RowList.Count; }
        }

        /// <summary>The model's rows (not the DataGridView's).</summary>
        public new GridRows Rows
        {
            get { return m_Rows; }
        }

        /// <summary>The model's columns (not the DataGridView's).</summary>
        public new GridColumns Columns
        {
            get { return m_Columns; }
        }

        /// <summary>Rows at the top that do not scroll or sort; the first one is shown as the column headers.</summary>
        public int FixedRows
        {
            get { return m_FixedRows; }
            set
            {
                m_FixedRows = Math.Max(0, value);
                RebuildView();
            }
        }

        /// <summary>True lets a click on a column header sort the rows under the fixed rows.</summary>
        public bool EnableSort
        {
            get { return m_EnableSort; }
            set { m_EnableSort = value; }
        }

        public CellOptimizeMode OptimizeMode
        {
            get { return m_OptimizeMode; }
            set { m_OptimizeMode = value; }
        }

        /// <summary>
        /// What a click selects. Setting it makes a new, empty Selection object, as in SourceGrid:
        /// handlers added to the old Selection are not called any more.
        /// </summary>
        public new GridSelectionMode SelectionMode
        {
            get { return m_SelectionMode; }
            set
            {
                m_SelectionMode = value;
                m_Selection = new Selection.SelectionBase(this, value);
                Invalidate();
            }
        }

        public Selection.SelectionBase Selection
        {
            get { return m_Selection; }
        }

        /// <summary>
        /// Tool tip over the whole grid. Kept for the designer, which sets it empty; nothing shows it here.
        /// </summary>
        public string ToolTipText { get; set; }

        /// <summary>Colour of the grid's empty area (the DataGridView's BackgroundColor).</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (value.A == 255)
                {
                    BackgroundColor = value;
                }
            }
        }

        /// <summary>
        /// The cell at the row and column, or null when there is none (also outside the grid).
        /// Setting a cell past the last column throws ArgumentException.
        /// </summary>
        public new Cells.ICell this[int row, int column]
        {
            get
            {
                if (row < 0 || row >= m_RowList.Count || column < 0 || column >= m_ColumnList.Count)
                {
                    return null;
                }
                return m_RowList[row].Cells[column];
            }
            set { SetCell(row, column, value); }
        }

        public void SetCell(int row, int column, Cells.ICell cell)
        {
            if (column >= m_ColumnList.Count)
            {
                throw new ArgumentException(string.Format(
                    "Grid has only {0} columns, you tried to insert cell into position {1};{2}.",
                    m_ColumnList.Count, row, column));
            }
            GridRow gridRow = m_RowList[row];
            Cells.Cell old = gridRow.Cells[column] as Cells.Cell;
            if (old != null)
            {
                old.UnBindToGrid();
            }
            gridRow.Cells[column] = cell;
            Cells.Cell bound = cell as Cells.Cell;
            if (bound != null)
            {
                bound.BindToGrid(this, gridRow, m_ColumnList[column]);
            }
            UpdateViewCell(row, column);
        }

        /// <summary>
        /// Sizes every column to its widest cell and every row to its tallest cell, within each
        /// column's MinimalWidth and MaximalWidth.
        /// </summary>
        public void AutoSizeCells()
        {
            // -1 marks a column or row without cells; it keeps its size.
            int[] widths = Enumerable.Repeat(-1, m_ColumnList.Count).ToArray();
            int[] heights = Enumerable.Repeat(-1, m_RowList.Count).ToArray();
            for (int r = 0; r < m_RowList.Count; r++)
            {
                for (int c = 0; c < m_ColumnList.Count; c++)
                {
                    Cells.ICell cell = this[r, c];
                    if (cell != null)
                    {
                        Size size = MeasureCell(r, cell);
                        widths[c] = Math.Max(widths[c], size.Width);
                        heights[r] = Math.Max(heights[r], size.Height);
                    }
                }
            }
            for (int c = 0; c < widths.Length; c++)
            {
                if (widths[c] >= 0)
                {
                    m_ColumnList[c].Width = widths[c];
                }
            }
            for (int r = 0; r < heights.Length; r++)
            {
                if (heights[r] >= 0)
                {
                    m_RowList[r].Height = heights[r];
                }
            }
        }

        /// <summary>
        /// Sorts the rows under the fixed rows by the values in the column. Values that cannot be
        /// compared are ordered by their text.
        /// </summary>
        public void SortRangeRows(int column, bool ascending)
        {
            if (column < 0 || column >= m_ColumnList.Count || m_RowList.Count <= m_FixedRows)
            {
                return;
            }
            List<GridRow> rows = m_RowList.GetRange(m_FixedRows, m_RowList.Count - m_FixedRows);
            IComparer<GridRow> comparer = new RowComparer(column);
            List<GridRow> sorted = ascending ? rows.OrderBy(row => row, comparer).ToList()
                                             : rows.OrderByDescending(row => row, comparer).ToList();
            m_RowList.RemoveRange(m_FixedRows, sorted.Count);
            m_RowList.InsertRange(m_FixedRows, sorted);
            m_SortColumn = column;
            m_SortAscending = ascending;
            RebuildView();
        }

        /// <summary>Scrolls the view so that the cell's row shows.</summary>
        public void ShowCell(Position position)
        {
            int viewRow = position.Row - m_ViewHeaderRows;
            if (viewRow < 0 || viewRow >= base.Rows.Count || base.Rows[viewRow].Displayed)
            {
                return;
            }
            m_Updating++;
            try
            {
                FirstDisplayedScrollingRowIndex = viewRow;
            }
            catch (InvalidOperationException)
            {
                // The view is not laid out yet; nothing to scroll.
            }
            finally
            {
                m_Updating--;
            }
        }

        internal List<GridRow> RowList
        {
            get { return m_RowList; }
        }

        internal List<GridColumn> ColumnList
        {
            get { return m_ColumnList; }
        }

        private int HeaderRows
        {
            get { return (m_FixedRows > 0 && m_RowList.Count > 0) ? 1 : 0; }
        }

        private bool ViewInStep
        {
            get { return base.Columns.Count == m_ColumnList.Count && m_ColumnList.Count > 0 && HeaderRows == m_ViewHeaderRows; }
        }

        internal void OnRowsInserted(int start, int count)
        {
            if (!ViewInStep || start < m_ViewHeaderRows)
            {
                RebuildView();
                return;
            }
            m_Updating++;
            try
            {
                base.Rows.Insert(start - m_ViewHeaderRows, count);
                for (int r = start; r < start + count; r++)
                {
                    UpdateViewRow(r);
                }
            }
            finally
            {
                m_Updating--;
            }
        }

        internal void OnRowsRemoved(int start, int count)
        {
            if (!ViewInStep || start < m_ViewHeaderRows)
            {
                RebuildView();
            }
            else
            {
                m_Updating++;
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        base.Rows.RemoveAt(start - m_ViewHeaderRows);
                    }
                }
                finally
                {
                    m_Updating--;
                }
            }
            m_Selection.CheckPositions();
        }

        internal void OnColumnsChanged()
        {
            RebuildView();
            m_Selection.CheckPositions();
        }

        internal void OnCellChanged(GridRow row, GridColumn column)
        {
            int r = row.Index;
            int c = column.Index;
            if (r >= 0 && c >= 0)
            {
                UpdateViewCell(r, c);
            }
        }

        internal void OnColumnWidthChanged(GridColumn column)
        {
            int c = column.Index;
            if (c < 0 || c >= base.Columns.Count)
            {
                return;
            }
            m_Updating++;
            try
            {
                DataGridViewColumn viewColumn = base.Columns[c];
                viewColumn.MinimumWidth = 2;
                if (column.Width <= 0)
                {
                    viewColumn.Visible = false;
                }
                else
                {
                    viewColumn.Width = Math.Max(2, column.Width);
                    viewColumn.Visible = true;
                }
            }
            finally
            {
                m_Updating--;
            }
        }

        internal void OnRowHeightChanged(GridRow row)
        {
            int r = row.Index;
            if (r < 0)
            {
                return;
            }
            m_Updating++;
            try
            {
                if (r < m_ViewHeaderRows)
                {
                    ColumnHeadersHeight = Math.Max(4, row.Height);
                }
                else if (r - m_ViewHeaderRows < base.Rows.Count)
                {
                    base.Rows[r - m_ViewHeaderRows].Height = Math.Max(2, row.Height);
                }
            }
            finally
            {
                m_Updating--;
            }
        }

        internal void OnSelectionChangedInternal(Selection.SelectionBase selection)
        {
            if (selection == m_Selection)
            {
                Invalidate();
            }
        }

        /// <summary>A left click on a cell focuses it and selects it (or its row).</summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            bool add = m_Selection.EnableMultiSelection && (ModifierKeys & Keys.Control) == Keys.Control;
            m_Selection.Focus(new Position(e.RowIndex + m_ViewHeaderRows, e.ColumnIndex), !add);
        }

        /// <summary>A click on a check box flips its cell's value.</summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            Cells.CheckBox checkBox = this[e.RowIndex + m_ViewHeaderRows, e.ColumnIndex] as Cells.CheckBox;
            if (checkBox != null)
            {
                checkBox.Checked = !checkBox.Checked;
            }
        }

        /// <summary>With EnableSort, a click on a header sorts by that column, ascending first.</summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button != MouseButtons.Left || !m_EnableSort || m_ViewHeaderRows == 0 || e.ColumnIndex < 0)
            {
                return;
            }
            if (!(this[0, e.ColumnIndex] is Cells.ColumnHeader))
            {
                return;
            }
            bool ascending = !(m_SortColumn == e.ColumnIndex && m_SortAscending);
            SortRangeRows(e.ColumnIndex, ascending);
        }

        /// <summary>A width dragged by the user goes back into the model.</summary>
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (m_Updating == 0 && e.Column.Index >= 0 && e.Column.Index < m_ColumnList.Count)
            {
                m_ColumnList[e.Column.Index].SetWidthFromView(e.Column.Width);
            }
        }

        /// <summary>The arrow keys move the focus (and so the selection) as in SourceGrid.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            int rowShift = 0;
            int columnShift = 0;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    rowShift = -1;
                    break;
                case Keys.Down:
                    rowShift = 1;
                    break;
                case Keys.Left:
                    columnShift = -1;
                    break;
                case Keys.Right:
                    columnShift = 1;
                    break;
                default:
                    base.OnKeyDown(e);
                    return;
            }
            m_Selection.MoveActiveCell(rowShift, columnShift);
            e.Handled = true;
        }

        /// <summary>
        /// Colours the cells that the model's selection holds; the DataGridView's own selection
        /// is not shown.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.CellStyle == null)
            {
                return;
            }
            Color back = e.CellStyle.BackColor;
            if (back.IsEmpty || back.A == 0)
            {
                back = DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : DefaultCellStyle.BackColor;
            }
            if (m_Selection.IsSelectedCell(new Position(e.RowIndex + m_ViewHeaderRows, e.ColumnIndex)))
            {
                back = Blend(back, SystemColors.Highlight, 0.35);
            }
            e.CellStyle.BackColor = back;
            e.CellStyle.SelectionBackColor = back;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        /// <summary>
        /// Draws the header text, clipped to the header, and the sort arrow: Mono's own header
        /// painting leaves out text that is taller than the header, where SourceGrid clips it.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1 || e.ColumnIndex < 0 || e.ColumnIndex >= base.Columns.Count)
            {
                return;
            }
            e.PaintBackground(e.CellBounds, false);
            DataGridViewColumnHeaderCell header = base.Columns[e.ColumnIndex].HeaderCell;
            DataGridViewCellStyle style = e.CellStyle;
            Font font = style.Font ?? Font;
            Color fore = style.ForeColor.IsEmpty ? ForeColor : style.ForeColor;
            Rectangle text = Rectangle.Inflate(e.CellBounds, -3, 0);
            SortOrder glyph = header.SortGlyphDirection;
            if (glyph != SortOrder.None)
            {
                text.Width -= 12;
            }
            Region oldClip = e.Graphics.Clip;
            e.Graphics.SetClip(e.CellBounds);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(header.Value), font, text, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine |
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            if (glyph != SortOrder.None)
            {
                int x = e.CellBounds.Right - 12;
                int y = e.CellBounds.Top + e.CellBounds.Height / 2;
                Point[] arrow = glyph == SortOrder.Ascending
                    ? new[] { new Point(x, y + 3), new Point(x + 8, y + 3), new Point(x + 4, y - 3) }
                    : new[] { new Point(x, y - 3), new Point(x + 8, y - 3), new Point(x + 4, y + 3) };
                using (Brush brush = new SolidBrush(fore))
                {
                    e.Graphics.FillPolygon(brush, arrow);
                }
            }
            e.Graphics.Clip = oldClip;
            e.Handled = true;
        }

        private static Color Blend(Color back, Color fore, double amount)
        {
            return Color.FromArgb(
                (int)(back.R + (fore.R - back.R) * amount),
                (int)(back.G + (fore.G - back.G) * amount),
                (int)(back.B + (fore.B - back.B) * amount));
        }

        /// <summary>Lays the whole view out again from the model.</summary>
        private void RebuildView()
        {
            m_Updating++;
            try
            {
                base.Rows.Clear();
                while (base.Columns.Count > m_ColumnList.Count)
                {
                    base.Columns.RemoveAt(base.Columns.Count - 1);
                }
                while (base.Columns.Count < m_ColumnList.Count)
                {
                    DataGridViewColumn viewColumn = new DataGridViewColumn(new DataGridViewTextBoxCell());
                    viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    viewColumn.MinimumWidth = 2;
                    base.Columns.Add(viewColumn);
                }
                for (int c = 0; c < m_ColumnList.Count; c++)
                {
                    OnColumnWidthChanged(m_ColumnList[c]);
                }
                m_ViewHeaderRows = HeaderRows;
                ColumnHeadersVisible = m_ViewHeaderRows > 0 && m_ColumnList.Count > 0;
                if (m_ViewHeaderRows > 0)
                {
                    ColumnHeadersHeight = Math.Max(4, m_RowList[0].Height);
                }
                int viewRows = m_RowList.Count - m_ViewHeaderRows;
                if (m_ColumnList.Count > 0 && viewRows > 0)
                {
                    base.Rows.Add(viewRows);
                }
                for (int r = 0; r < m_RowList.Count; r++)
                {
                    UpdateViewRow(r);
                }
                for (int c = 0; c < base.Columns.Count; c++)
                {
                    base.Columns[c].HeaderCell.SortGlyphDirection = c != m_SortColumn ? SortOrder.None
                        : (m_SortAscending ? SortOrder.Ascending : SortOrder.Descending);
                }
            }
            finally
            {
                m_Updating--;
            }
            Invalidate();
        }

        /// <summary>Sets the view row's height from the model row (not for the header) and shows the row's cells.</summary>
        private void UpdateViewRow(int row)
        {
            if (row >= m_ViewHeaderRows && m_ColumnList.Count > 0)
            {
                base.Rows[row - m_ViewHeaderRows].Height = Math.Max(2, m_RowList[row].Height);
            }
            for (int c = 0; c < m_ColumnList.Count; c++)
            {
                UpdateViewCell(row, c);
            }
        }

        /// <summary>Shows the model's cell in the view: a header, a text, image or check box cell.</summary>
        private void UpdateViewCell(int row, int column)
        {
            if (column >= base.Columns.Count || m_ViewHeaderRows != HeaderRows)
            {
                return;
            }
            Cells.ICell cell = this[row, column];
            Cells.Cell plain = cell as Cells.Cell;
            Cells.Views.Cell view = plain == null ? null : plain.View;
            m_Updating++;
            try
            {
                if (row < m_ViewHeaderRows)
                {
                    UpdateHeaderCell(column, cell, view);
                    return;
                }
                int viewRow = row - m_ViewHeaderRows;
                if (viewRow >= base.Rows.Count)
                {
                    return;
                }
                DataGridViewRow gridViewRow = base.Rows[viewRow];
                DataGridViewCell target = gridViewRow.Cells[column];
                object value;
                Type wanted;
                if (cell is Cells.CheckBox)
                {
                    wanted = typeof(DataGridViewCheckBoxCell);
                    value = ((Cells.CheckBox)cell).Checked;
                }
                else if (cell is Cells.Image && cell.Value is System.Drawing.Image)
                {
                    wanted = typeof(DataGridViewImageCell);
                    value = cell.Value;
                }
                else
                {
                    wanted = typeof(DataGridViewTextBoxCell);
                    value = cell == null ? null : cell.DisplayText;
                }
                if (target.GetType() != wanted)
                {
                    target = (DataGridViewCell)Activator.CreateInstance(wanted);
                    gridViewRow.Cells[column] = target;
                }
                if (wanted != typeof(DataGridViewTextBoxCell))
                {
                    target.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                target.Value = value;
                target.Style.ForeColor = view == null ? Color.Empty : view.ForeColor;
                target.Style.Font = view == null ? null : view.Font;
            }
            finally
            {
                m_Updating--;
            }
        }

        private void UpdateHeaderCell(int column, Cells.ICell cell, Cells.Views.Cell view)
        {
            DataGridViewColumnHeaderCell header = base.Columns[column].HeaderCell;
            header.Value = cell == null ? "" : cell.DisplayText;
            Cells.Views.ColumnHeader headerView = view as Cells.Views.ColumnHeader;
            Color back = Color.Empty;
            if (headerView != null && headerView.Background != null && !headerView.Background.BackColor.IsEmpty)
            {
                back = headerView.Background.BackColor;
            }
            header.Style.BackColor = back;
            header.Style.SelectionBackColor = back;
            header.Style.ForeColor = view == null ? Color.Empty : view.ForeColor;
            header.Style.SelectionForeColor = header.Style.ForeColor;
            header.Style.Font = view == null ? null : view.Font;
            if (headerView != null && headerView.Background != null && headerView.Background.Border.IsEmpty)
            {
                ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            }
        }

        private Size MeasureCell(int row, Cells.ICell cell)
        {
            Cells.Cell plain = cell as Cells.Cell;
            Font font = plain != null && plain.View != null && plain.View.Font != null ? plain.View.Font : Font;
            if (cell is Cells.CheckBox)
            {
                return new Size(13 + 6, 13 + 6);
            }
            System.Drawing.Image image = cell.Value as System.Drawing.Image;
            if (cell is Cells.Image && image != null)
            {
                return new Size(image.Width + 6, image.Height + 6);
            }
            Size text = TextRenderer.MeasureText(cell.DisplayText, font);
            int glyph = row < m_ViewHeaderRows ? 16 : 0;
            return new Size(text.Width + 6 + glyph, text.Height + 5);
        }

        /// <summary>Compares rows by the value in one column, as SourceGrid's value comparer does.</summary>
        private sealed class RowComparer : IComparer<GridRow>
        {
            private readonly int m_Column;

            public RowComparer(int column)
            {
                m_Column = column;
            }

            public int Compare(GridRow x, GridRow y)
            {
                Cells.ICell a = x.Cells[m_Column];
                Cells.ICell b = y.Cells[m_Column];
                object va = a == null ? null : a.Value;
                object vb = b == null ? null : b.Value;
                if (va == null && vb == null)
                {
                    return 0;
                }
                if (va == null)
                {
                    return -1;
                }
                if (vb == null)
                {
                    return 1;
                }
                if (va is IComparable && va.GetType() == vb.GetType())
                {
                    return ((IComparable)va).CompareTo(vb);
                }
                return Comparer.Default.Compare(a.DisplayText, b.DisplayText);
            }
        }
    }
}
