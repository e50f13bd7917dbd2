// Stands in for SourceGrid 4.x cells (SourceGrid.Cells, .Cells.Views, .Cells.Models), which no
// package registry serves here. A cell holds a value; the grid shows it in its DataGridView.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace SourceGrid.Cells
{
    /// <summary>A cell of a Grid.</summary>
    public interface ICell
    {
        /// <summary>The value of the cell.</summary>
        object Value { get; set; }

        /// <summary>The text the cell shows for its value.</summary>
        string DisplayText { get; }
    }

    /// <summary>
    /// A cell with a value. Given a type, it shows the value as that type's TypeConverter writes
    /// it (SourceGrid's editors do the same); the value itself is kept as given. Cells are not
    /// edited in place.
    /// </summary>
    public class Cell : ICell
    {
        private readonly Models.ValueModel m_ValueModel = new Models.ValueModel();
        private readonly Type m_ValueType;
        private Views.Cell m_View;
        private Grid m_Grid;
        private GridRow m_Row;
        private GridColumn m_Column;

        public Cell(object cellValue)
        {
            m_ValueModel.Value = cellValue;
        }

        public Cell(object cellValue, Type pType)
            : this(cellValue)
        {
            m_ValueType = pType;
        }

        public virtual object Value
        {
            get { return m_ValueModel.Value; }
            set
            {
                m_ValueModel.Value = value;
                NotifyGrid();
            }
        }

        public virtual string DisplayText
        {
            get
            {
                object value = Value;
                if (value == null)
                {
                    return "";
                }
                if (m_ValueType != null && m_ValueType.IsInstanceOfType(value))
                {
                    TypeConverter converter = TypeDescriptor.GetConverter(m_ValueType);
                    if (converter != null && converter.CanConvertTo(typeof(string)))
                    {
                        return converter.ConvertToString(null, CultureInfo.CurrentCulture, value);
                    }
                }
                return value.ToString();
            }
        }

        /// <summary>How the cell is drawn; null for the grid's own look.</summary>
        public Views.Cell View
        {
            get { return m_View; }
            set
            {
                m_View = value;
                NotifyGrid();
            }
        }

        public override string ToString()
        {
            return DisplayText;
        }

        internal void BindToGrid(Grid grid, GridRow row, GridColumn column)
        {
            m_Grid = grid;
            m_Row = row;
            m_Column = column;
        }

        internal void UnBindToGrid()
        {
            m_Grid = null;
            m_Row = null;
            m_Column = null;
        }

        private void NotifyGrid()
        {
            if (m_Grid != null)
            {
                m_Grid.OnCellChanged(m_Row, m_Column);
            }
        }
    }

    /// <summary>
    /// A header cell. In row 0 of a grid with FixedRows set it is shown as the DataGridView
    /// column header; it takes no focus and, with the grid's EnableSort, a click on it sorts.
    /// </summary>
    public class ColumnHeader : Cell
    {
        public ColumnHeader(object cellValue)
            : base(cellValue)
        {
        }
    }

    /// <summary>A cell that shows an image. Its Value is the Image.</summary>
    public class Image : Cell
    {
        public Image(System.Drawing.Image cellValue)
            : base(cellValue)
        {
        }

        public override string DisplayText
        {
            get { return ""; }
        }
    }

    /// <summary>
    /// A cell that shows a check box. Its Value is a bool; a click on the box flips it. The caption
    /// is not shown (the program passes none).
    /// </summary>
    public class CheckBox : Cell
    {
        public CheckBox(string caption, bool checkValue)
            : base(checkValue, typeof(bool))
        {
        }

        public bool Checked
        {
            get { return Value is bool && (bool)Value; }
            set { Value = value; }
        }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>The look of a cell: text colour and font. Empty values leave the grid's own.</summary>
    public class Cell
    {
        public Color ForeColor { get; set; } = Color.Empty;

        public Font Font { get; set; }
    }

    /// <summary>The look of a header cell; Background gives its colour and border.</summary>
    public class ColumnHeader : Cell
    {
        public DevAge.Drawing.VisualElements.ColumnHeader Background { get; set; }
    }
}

namespace SourceGrid.Cells.Models
{
    /// <summary>Holds the value of a cell.</summary>
    public class ValueModel
    {
        public object Value { get; set; }
    }
}
