// Stands in for SourceGrid 4.x (SourceGrid.Selection: FreeSelection and RowSelection), which no
// package registry serves here. One class keeps the selected cells or rows by the grid's
// SelectionMode and raises SelectionChanged as SourceGrid does.
using System;
using System.Collections.Generic;

namespace SourceGrid.Selection
{
    /// <summary>
    /// The selection of a grid. The grid makes a new one each time its SelectionMode is set, so
    /// handlers added to the old one are no longer called (as in SourceGrid).
    /// Cell mode keeps cells, Row mode whole rows.
    /// </summary>
    public class SelectionBase
    {
        private readonly Grid m_Grid;
        private readonly GridSelectionMode m_Mode;
        // Row indexes (Row mode) or positions (Cell mode), in the order they were selected.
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

        /// <summary>True lets Ctrl+click add to the selection, false keeps one row or cell.</summary>
        public bool EnableMultiSelection
        {
            get { return m_EnableMultiSelection; }
            set { m_EnableMultiSelection = value; }
        }

        public bool IsEmpty()
        {
            return m_Indexes.Count == 0 && m_Cells.Count == 0;
        }

        public bool IsSelectedCell(Position position)
        {
            if (m_Mode == GridSelectionMode.Row)
            {
                return m_Indexes.Contains(position.Row) && position.Row >= m_Grid.FixedRows;
            }
            return m_Cells.Contains(position);
        }

        /// <summary>
        /// The selected cells as ranges: one per row (Row mode) or per cell (Cell mode), cut to
        /// the grid's current size.
        /// </summary>
        public RangeRegion GetSelectionRegion()
        {
            RangeRegion region = new RangeRegion();
            Range complete = CompleteRange;
            if (m_Mode == GridSelectionMode.Row)
            {
                foreach (int row in m_Indexes)
                {
                    region.Add(new Range(row, 0, row, m_Grid.ColumnsCount - 1).Intersect(complete));
                }
            }
            else
            {
                foreach (Position cell in m_Cells)
                {
                    region.Add(new Range(cell, cell).Intersect(complete));
                }
            }
            return region;
        }

        /// <summary>
        /// Selects the cell, or its row in Row mode. Without EnableMultiSelection a newly selected
        /// row replaces the rows selected before.
        /// </summary>
        private void SelectCell(Position position)
        {
            if (m_Mode == GridSelectionMode.Row)
            {
                if (m_Indexes.Contains(position.Row))
                {
                    return;
                }
                if (!m_EnableMultiSelection && m_Indexes.Count > 0)
                {
                    Position active = m_ActivePosition;
                    ResetSelection();
                    m_ActivePosition = active;
                }
                m_Indexes.Add(position.Row);
            }
            else
            {
                if (m_Cells.Contains(position))
                {
                    return;
                }
                m_Cells.Add(position);
            }
            OnSelectionChanged();
        }

        /// <summary>Deselects everything and clears the focus.</summary>
        public void ResetSelection()
        {
            m_ActivePosition = Position.Empty;
            if (IsEmpty())
            {
                return;
            }
            m_Indexes.Clear();
            m_Cells.Clear();
            OnSelectionChanged();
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
        /// Moves the focus to the cell and selects it (its row in Row mode). With resetSelection
        /// true the rest is deselected first. Returns false when the cell cannot take the focus.
        /// </summary>
        public bool Focus(Position position, bool resetSelection)
        {
            if (!CanReceiveFocus(position))
            {
                return false;
            }
            if (position == m_ActivePosition)
            {
                SelectCell(position);
                return true;
            }
            if (resetSelection)
            {
                ResetSelection();
            }
            m_ActivePosition = position;
            SelectCell(position);
            OnSelectionChanged();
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
            foreach (int row in m_Indexes)
            {
                invalid |= row >= m_Grid.RowsCount;
            }
            foreach (Position cell in m_Cells)
            {
                invalid |= !complete.Contains(cell);
            }
            if (invalid)
            {
                ResetSelection();
            }
        }

        private void OnSelectionChanged()
        {
            m_Grid.OnSelectionChangedInternal(this);
            RangeRegionChangedEventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, new RangeRegionChangedEventArgs());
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
    }
}
