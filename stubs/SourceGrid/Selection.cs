// Stands in for SourceGrid 4.x (SourceGrid.Selection: FreeSelection, RowSelection and
// ColumnSelection), which no package registry serves here. One class keeps the selected cells,
// rows or columns by the grid's SelectionMode and raises SelectionChanged as SourceGrid does.
using System;
using System.Collections.Generic;

namespace SourceGrid.Selection
{
    /// <summary>
    /// The selection of a grid. The grid makes a new one each time its SelectionMode is set, so
    /// handlers added to the old one are no longer called (as in SourceGrid).
    /// Cell mode keeps cells, Row mode whole rows, Column mode whole columns. In Column mode the
    /// region of a selected column runs from the first row under the fixed rows to the last row,
    /// so GetSelectionRegion().GetRowsIndex() lists every data row, whichever row was clicked.
    /// </summary>
    public class SelectionBase
    {
        private readonly Grid m_Grid;
        private readonly GridSelectionMode m_Mode;
        // Row indexes (Row mode), column indexes (Column mode) or positions (Cell mode), in the
        // order they were selected.
        private readonly List<int> m_Indexes = new List<int>();
        private readonly List<Position> m_Cells = new List<Position>();
        private Position m_ActivePosition = Position.Empty;
        private bool m_EnableMultiSelection = true;

        internal SelectionBase(Grid grid, GridSelectionMode mode)
        {
            m_Grid = grid;
            m_Mode = mode;
        }

        /// <summary>Raised when cells are selected or deselected and when the focus moves.</summary>
        public event RangeRegionChangedEventHandler SelectionChanged;

        public Grid Grid
        {
            get { return m_Grid; }
        }

        /// <summary>True lets Ctrl+click add to the selection, false keeps one row, column or cell.</summary>
        public bool EnableMultiSelection
        {
            get { return m_EnableMultiSelection; }
            set { m_EnableMultiSelection = value; }
        }

        /// <summary>The cell with the focus, or Position.Empty.</summary>
        public Position ActivePosition
        {
            get { return m_ActivePosition; }
        }

        public bool IsEmpty()
        {
            return m_Indexes.Count == 0 && m_Cells.Count == 0;
        }

        public bool IsSelectedRow(int row)
        {
            return m_Mode == GridSelectionMode.Row && m_Indexes.Contains(row);
        }

        public bool IsSelectedColumn(int column)
        {
            return m_Mode == GridSelectionMode.Column && m_Indexes.Contains(column);
        }

        public bool IsSelectedCell(Position position)
        {
            switch (m_Mode)
            {
                case GridSelectionMode.Row:
                    return m_Indexes.Contains(position.Row) && position.Row >= m_Grid.FixedRows;
                case GridSelectionMode.Column:
                    return m_Indexes.Contains(position.Column) && position.Row >= m_Grid.FixedRows;
                default:
                    return m_Cells.Contains(position);
            }
        }

        /// <summary>
        /// The selected cells as ranges: one per row (Row mode), per column (Column mode) or per
        /// cell (Cell mode), cut to the grid's current size.
        /// </summary>
        public RangeRegion GetSelectionRegion()
        {
            RangeRegion region = new RangeRegion();
            Range complete = CompleteRange;
            switch (m_Mode)
            {
                case GridSelectionMode.Row:
                    foreach (int row in m_Indexes)
                    {
                        region.Add(new Range(row, 0, row, m_Grid.ColumnsCount - 1).Intersect(complete));
                    }
                    break;
                case GridSelectionMode.Column:
                    foreach (int column in m_Indexes)
                    {
                        region.Add(new Range(m_Grid.FixedRows, column, m_Grid.RowsCount - 1, column).Intersect(complete));
                    }
                    break;
                default:
                    foreach (Position cell in m_Cells)
                    {
                        region.Add(new Range(cell, cell).Intersect(complete));
                    }
                    break;
            }
            return region;
        }

        /// <summary>Selects or deselects a whole row (Row and Cell modes).</summary>
        public void SelectRow(int row, bool select)
        {
            if (m_Mode == GridSelectionMode.Column)
            {
                throw new NotImplementedException("The method or operation is not implemented.");
            }
            if (m_Mode == GridSelectionMode.Cell)
            {
                SelectRange(new Range(row, 0, row, m_Grid.ColumnsCount - 1), select);
                return;
            }
            SelectIndex(row, select, new Range(row, 0, row, m_Grid.ColumnsCount - 1));
        }

        /// <summary>Selects or deselects a whole column (Column and Cell modes).</summary>
        public void SelectColumn(int column, bool select)
        {
            if (m_Mode == GridSelectionMode.Row)
            {
                throw new NotImplementedException("The method or operation is not implemented.");
            }
            if (m_Mode == GridSelectionMode.Cell)
            {
                SelectRange(new Range(0, column, m_Grid.RowsCount - 1, column), select);
                return;
            }
            SelectIndex(column, select, new Range(m_Grid.FixedRows, column, m_Grid.RowsCount - 1, column));
        }

        /// <summary>Selects the cell, or its row or column in Row and Column modes.</summary>
        public void SelectCell(Position position, bool select)
        {
            switch (m_Mode)
            {
                case GridSelectionMode.Row:
                    SelectRow(position.Row, select);
                    break;
                case GridSelectionMode.Column:
                    SelectColumn(position.Column, select);
                    break;
                default:
                    SelectRange(new Range(position, position), select);
                    break;
            }
        }

        /// <summary>Selects every cell of the range, or its rows or columns.</summary>
        public void SelectRange(Range range, bool select)
        {
            if (range.IsEmpty())
            {
                return;
            }
            if (m_Mode == GridSelectionMode.Row)
            {
                for (int r = range.Start.Row; r <= range.End.Row; r++)
                {
                    SelectRow(r, select);
                }
                return;
            }
            if (m_Mode == GridSelectionMode.Column)
            {
                for (int c = range.Start.Column; c <= range.End.Column; c++)
                {
                    SelectColumn(c, select);
                }
                return;
            }
            RangeRegion changed = new RangeRegion();
            for (int r = range.Start.Row; r <= range.End.Row; r++)
            {
                for (int c = range.Start.Column; c <= range.End.Column; c++)
                {
                    Position position = new Position(r, c);
                    if (select && !m_Cells.Contains(position))
                    {
                        m_Cells.Add(position);
                        changed.Add(new Range(position, position));
                    }
                    else if (!select && m_Cells.Remove(position))
                    {
                        changed.Add(new Range(position, position));
                    }
                }
            }
            if (!changed.IsEmpty())
            {
                OnSelectionChanged(select ? new RangeRegionChangedEventArgs(changed, new RangeRegion())
                                          : new RangeRegionChangedEventArgs(new RangeRegion(), changed));
            }
        }

        /// <summary>
        /// Deselects everything. With maintainFocus false the focus is cleared as well.
        /// </summary>
        public void ResetSelection(bool maintainFocus)
        {
            if (!maintainFocus)
            {
                m_ActivePosition = Position.Empty;
            }
            if (IsEmpty())
            {
                return;
            }
            RangeRegion previous = GetSelectionRegion();
            m_Indexes.Clear();
            m_Cells.Clear();
            OnSelectionChanged(new RangeRegionChangedEventArgs(new RangeRegion(), previous));
            if (maintainFocus && !m_ActivePosition.IsEmpty())
            {
                SelectCell(m_ActivePosition, true);
            }
        }

        /// <summary>
        /// True when the cell exists and is not a header: only such cells take the focus.
        /// </summary>
        public bool CanReceiveFocus(Position position)
        {
            if (!CompleteRange.Contains(position))
            {
                return false;
            }
            Cells.ICell cell = m_Grid[position.Row, position.Column];
            return cell != null && !(cell is Cells.ColumnHeader);
        }

        /// <summary>
        /// Moves the focus to the cell and selects it (its row in Row mode, its column in Column
        /// mode). With resetSelection true the rest is deselected first. Returns false when the
        /// cell cannot take the focus.
        /// </summary>
        public bool Focus(Position position, bool resetSelection)
        {
            if (position.IsEmpty())
            {
                if (resetSelection)
                {
                    ResetSelection(false);
                }
                m_ActivePosition = Position.Empty;
                return true;
            }
            if (!CanReceiveFocus(position))
            {
                return false;
            }
            if (position == m_ActivePosition)
            {
                SelectCell(position, true);
                return true;
            }
            RangeRegion oldFocus = new RangeRegion(m_ActivePosition);
            if (resetSelection)
            {
                ResetSelection(false);
            }
            m_ActivePosition = position;
            SelectCell(position, true);
            OnSelectionChanged(new RangeRegionChangedEventArgs(new RangeRegion(position), oldFocus));
            m_Grid.ShowCell(position);
            return true;
        }

        /// <summary>
        /// Moves the focus by the given rows and columns to the next cell that can take it.
        /// </summary>
        public bool MoveActiveCell(int rowShift, int columnShift)
        {
            Position start = m_ActivePosition;
            if (start.IsEmpty())
            {
                start = new Position(m_Grid.FixedRows - rowShift, -columnShift);
            }
            int row = start.Row + rowShift;
            int column = start.Column + columnShift;
            while (row >= 0 && row < m_Grid.RowsCount && column >= 0 && column < m_Grid.ColumnsCount)
            {
                Position next = new Position(row, column);
                if (CanReceiveFocus(next) && m_Grid.Columns[column].Width > 0)
                {
                    return Focus(next, true);
                }
                if (rowShift == 0 && columnShift == 0)
                {
                    break;
                }
                row += rowShift;
                column += columnShift;
            }
            return false;
        }

        /// <summary>
        /// Deselects everything when a selected cell or the focus lies outside the grid (after
        /// rows or columns were removed), as SourceGrid's CheckPositions does.
        /// </summary>
        internal void CheckPositions()
        {
            Range complete = CompleteRange;
            bool invalid = !m_ActivePosition.IsEmpty() && !complete.Contains(m_ActivePosition);
            int limit = m_Mode == GridSelectionMode.Column ? m_Grid.ColumnsCount : m_Grid.RowsCount;
            foreach (int index in m_Indexes)
            {
                invalid |= index >= limit;
            }
            foreach (Position cell in m_Cells)
            {
                invalid |= !complete.Contains(cell);
            }
            if (invalid)
            {
                ResetSelection(false);
            }
        }

        protected virtual void OnSelectionChanged(RangeRegionChangedEventArgs e)
        {
            m_Grid.OnSelectionChangedInternal(this);
            RangeRegionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private Range CompleteRange
        {
            get
            {
                if (m_Grid.RowsCount == 0 || m_Grid.ColumnsCount == 0)
                {
                    return Range.Empty;
                }
                return new Range(0, 0, m_Grid.RowsCount - 1, m_Grid.ColumnsCount - 1);
            }
        }

        private void SelectIndex(int index, bool select, Range range)
        {
            if (select && !m_Indexes.Contains(index))
            {
                if (!m_EnableMultiSelection && m_Indexes.Count > 0)
                {
                    Position active = m_ActivePosition;
                    ResetSelection(false);
                    m_ActivePosition = active;
                }
                m_Indexes.Add(index);
                OnSelectionChanged(new RangeRegionChangedEventArgs(new RangeRegion(range), new RangeRegion()));
            }
            else if (!select && m_Indexes.Remove(index))
            {
                OnSelectionChanged(new RangeRegionChangedEventArgs(new RangeRegion(), new RangeRegion(range)));
            }
        }
    }
}
