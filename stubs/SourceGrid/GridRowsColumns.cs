// Stands in for SourceGrid 4.x rows and columns (GridRows, GridRow, GridColumns, GridColumn), which
// no package registry serves here. They change the grid's model; the grid keeps its
// DataGridView in step.
using System;
using System.Collections.Generic;

namespace SourceGrid
{
    /// <summary>A row of the grid's model: its cells and height.</summary>
    public class GridRow
    {
        private readonly Grid m_Grid;
        private readonly List<Cells.ICell> m_Cells = new List<Cells.ICell>();
        private int m_Height;

        internal GridRow(Grid grid, int columns)
        {
            m_Grid = grid;
            m_Height = grid.DefaultHeight;
            for (int c = 0; c < columns; c++)
            {
                m_Cells.Add(null);
            }
        }

        public int Index
        {
            get { return m_Grid.RowList.IndexOf(this); }
        }

        public int Height
        {
            get { return m_Height; }
            set
            {
                value = Math.Max(0, value);
                if (m_Height != value)
                {
                    m_Height = value;
                    m_Grid.OnRowHeightChanged(this);
                }
            }
        }

        internal List<Cells.ICell> Cells
        {
            get { return m_Cells; }
        }
    }

    /// <summary>The rows of a grid.</summary>
    public class GridRows
    {
        private readonly Grid m_Grid;

        internal GridRows(Grid grid)
        {
            m_Grid = grid;
        }

        public int Count
        {
            get { return m_Grid.RowList.Count; }
        }

        /// <summary>Inserts an empty row at the index (0 to Count).</summary>
        public void Insert(int index)
        {
            InsertRange(index, 1);
        }

        /// <summary>Inserts count empty rows at the index (0 to Count).</summary>
        public void InsertRange(int startIndex, int count)
        {
            if (startIndex < 0 || startIndex > Count || count <= 0)
            {
                throw new ArgumentOutOfRangeException("startIndex", "Invalid index: " + startIndex + ", count " + count);
            }
            List<GridRow> rows = new List<GridRow>();
            for (int i = 0; i < count; i++)
            {
                rows.Add(new GridRow(m_Grid, m_Grid.ColumnsCount));
            }
            m_Grid.RowList.InsertRange(startIndex, rows);
            m_Grid.OnRowsInserted(startIndex, count);
        }

        public void Remove(int index)
        {
            RemoveRange(index, 1);
        }

        /// <summary>Removes count rows from startIndex on.</summary>
        public void RemoveRange(int startIndex, int count)
        {
            if (startIndex < 0 || count <= 0 || startIndex + count > Count)
            {
                throw new ArgumentOutOfRangeException("startIndex", "Invalid index: " + startIndex + ", count " + count);
            }
            for (int r = startIndex; r < startIndex + count; r++)
            {
                foreach (Cells.ICell cell in m_Grid.RowList[r].Cells)
                {
                    Cells.Cell bound = cell as Cells.Cell;
                    if (bound != null)
                    {
                        bound.UnBindToGrid();
                    }
                }
            }
            m_Grid.RowList.RemoveRange(startIndex, count);
            m_Grid.OnRowsRemoved(startIndex, count);
        }

        /// <summary>Removes every row, the header row too.</summary>
        public void Clear()
        {
            if (Count > 0)
            {
                RemoveRange(0, Count);
            }
        }
    }

    /// <summary>
    /// A column of the grid's model. Width stays between MinimalWidth and MaximalWidth
    /// (-1 for no maximum); a width of 0 hides the column.
    /// </summary>
    public class GridColumn
    {
        private readonly Grid m_Grid;
        private int m_Width;
        private int m_MinimalWidth;
        private int m_MaximalWidth = -1;

        internal GridColumn(Grid grid)
        {
            m_Grid = grid;
            m_Width = grid.DefaultWidth;
        }

        public int Index
        {
            get { return m_Grid.ColumnList.IndexOf(this); }
        }

        public int Width
        {
            get { return m_Width; }
            set
            {
                if (value < m_MinimalWidth)
                {
                    value = m_MinimalWidth;
                }
                if (value > m_MaximalWidth && m_MaximalWidth > -1)
                {
                    value = m_MaximalWidth;
                }
                if (m_Width != value)
                {
                    m_Width = value;
                    m_Grid.OnColumnWidthChanged(this);
                }
            }
        }

        public int MinimalWidth
        {
            get { return m_MinimalWidth; }
            set
            {
                if (value < 0)
                {
                    value = 0;
                }
                if (value > m_MaximalWidth && m_MaximalWidth > -1)
                {
                    value = m_MaximalWidth;
                }
                if (value != m_MinimalWidth)
                {
                    m_MinimalWidth = value;
                    if (m_Width < m_MinimalWidth)
                    {
                        Width = m_MinimalWidth;
                    }
                    m_Grid.OnColumnWidthChanged(this);
                }
            }
        }

        public int MaximalWidth
        {
            get { return m_MaximalWidth; }
            set
            {
                if (value < m_MinimalWidth)
                {
                    value = m_MinimalWidth;
                }
                if (value != m_MaximalWidth && value >= -1)
                {
                    m_MaximalWidth = value;
                    if (m_Width > m_MaximalWidth && m_MaximalWidth > -1)
                    {
                        Width = m_MaximalWidth;
                    }
                }
            }
        }

        /// <summary>Sets the width from the view (a user's drag) without telling the view back.</summary>
        internal void SetWidthFromView(int width)
        {
            m_Width = width;
        }
    }

    /// <summary>The columns of a grid.</summary>
    public class GridColumns
    {
        private readonly Grid m_Grid;

        internal GridColumns(Grid grid)
        {
            m_Grid = grid;
        }

        public int Count
        {
            get { return m_Grid.ColumnList.Count; }
        }

        public GridColumn this[int index]
        {
            get { return m_Grid.ColumnList[index]; }
        }

        /// <summary>Adds or removes columns at the end until there are value columns.</summary>
        public void SetCount(int value)
        {
            value = Math.Max(0, value);
            if (value == Count)
            {
                return;
            }
            while (Count < value)
            {
                m_Grid.ColumnList.Add(new GridColumn(m_Grid));
                foreach (GridRow row in m_Grid.RowList)
                {
                    row.Cells.Add(null);
                }
            }
            while (Count > value)
            {
                int last = Count - 1;
                foreach (GridRow row in m_Grid.RowList)
                {
                    Cells.Cell bound = row.Cells[last] as Cells.Cell;
                    if (bound != null)
                    {
                        bound.UnBindToGrid();
                    }
                    row.Cells.RemoveAt(last);
                }
                m_Grid.ColumnList.RemoveAt(last);
            }
            m_Grid.OnColumnsChanged();
        }
    }
}
