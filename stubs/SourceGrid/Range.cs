// Stands in for SourceGrid 4.x (positions, ranges and range regions of SourceGrid.dll), which no
// package registry serves here. Only what the grid stand-in and the program's pages use.
using System;
using System.Collections.Generic;

namespace SourceGrid
{
    /// <summary>
    /// A cell position (row, column) in SourceGrid's model, where row 0 is the first row of the
    /// grid (the fixed header row when FixedRows is 1).
    /// </summary>
    public struct Position
    {
        /// <summary>The value of Row and Column in an empty position.</summary>
        public const int c_EmptyIndex = -1;

        /// <summary>The empty position, (-1, -1).</summary>
        public static readonly Position Empty = new Position(c_EmptyIndex, c_EmptyIndex);

        private readonly int m_Row;
        private readonly int m_Column;

        public Position(int row, int column)
        {
            m_Row = row;
            m_Column = column;
        }

        public int Row
        {
            get { return m_Row; }
        }

        public int Column
        {
            get { return m_Column; }
        }

        public bool IsEmpty()
        {
            return m_Row == c_EmptyIndex && m_Column == c_EmptyIndex;
        }

        public static bool operator ==(Position a, Position b)
        {
            return a.m_Row == b.m_Row && a.m_Column == b.m_Column;
        }

        public static bool operator !=(Position a, Position b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Position && (Position)obj == this;
        }

        public override int GetHashCode()
        {
            return (m_Row * 397) ^ m_Column;
        }
    }

    /// <summary>
    /// A rectangle of cells from Start to End, both included.
    /// </summary>
    public struct Range
    {
        /// <summary>The empty range.</summary>
        public static readonly Range Empty = new Range(Position.Empty, Position.Empty);

        private readonly Position m_Start;
        private readonly Position m_End;

        public Range(int startRow, int startColumn, int endRow, int endColumn)
            : this(new Position(startRow, startColumn), new Position(endRow, endColumn))
        {
        }

        public Range(Position start, Position end)
        {
            if (start.IsEmpty() || end.IsEmpty())
            {
                m_Start = Position.Empty;
                m_End = Position.Empty;
            }
            else
            {
                m_Start = new Position(Math.Min(start.Row, end.Row), Math.Min(start.Column, end.Column));
                m_End = new Position(Math.Max(start.Row, end.Row), Math.Max(start.Column, end.Column));
            }
        }

        public Position Start
        {
            get { return m_Start; }
        }

        public Position End
        {
            get { return m_End; }
        }

        public bool IsEmpty()
        {
            return m_Start.IsEmpty();
        }

        public bool Contains(Position position)
        {
            return !IsEmpty() && !position.IsEmpty() &&
                position.Row >= m_Start.Row && position.Row <= m_End.Row &&
                position.Column >= m_Start.Column && position.Column <= m_End.Column;
        }

        /// <summary>
        /// The part of this range that lies inside the other one, or Empty.
        /// </summary>
        public Range Intersect(Range other)
        {
            if (IsEmpty() || other.IsEmpty())
            {
                return Empty;
            }
            int startRow = Math.Max(m_Start.Row, other.m_Start.Row);
            int startColumn = Math.Max(m_Start.Column, other.m_Start.Column);
            int endRow = Math.Min(m_End.Row, other.m_End.Row);
            int endColumn = Math.Min(m_End.Column, other.m_End.Column);
            if (startRow > endRow || startColumn > endColumn)
            {
                return Empty;
            }
            return new Range(startRow, startColumn, endRow, endColumn);
        }
    }

    /// <summary>
    /// A list of ranges, as the selection hands it out.
    /// </summary>
    public class RangeRegion
    {
        private readonly List<Range> m_Ranges = new List<Range>();

        /// <summary>Adds a range; an empty range is ignored.</summary>
        public void Add(Range range)
        {
            if (!range.IsEmpty())
            {
                m_Ranges.Add(range);
            }
        }

        /// <summary>
        /// The indexes of the rows that the ranges cover, each once, in the order of the ranges.
        /// </summary>
        public int[] GetRowsIndex()
        {
            List<int> rows = new List<int>();
            foreach (Range range in m_Ranges)
            {
                for (int r = range.Start.Row; r <= range.End.Row; r++)
                {
                    if (!rows.Contains(r))
                    {
                        rows.Add(r);
                    }
                }
            }
            return rows.ToArray();
        }
    }

    /// <summary>
    /// The event data of a selection change. The program's handlers read the selection itself,
    /// so it carries nothing.
    /// </summary>
    public class RangeRegionChangedEventArgs : EventArgs
    {
    }

    public delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);
}
