using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
    /// <summary>
    /// Kolumna listy z tekstem pola
    /// </summary>
    public class TextColumn : DataGridColumnStyle
    {
        /// <summary>
        /// Lista, w której jest kolumna
        /// </summary>
        private GridView m_Grid;

        /// <summary>
        /// Czcionka tekstu
        /// </summary>
        private Font m_Font;

        /// <summary>
        /// Numer pola w tabeli danych listy
        /// </summary>
        public int ListNumber;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="gv">Lista</param>
        /// <param name="font">Czcionka tekstu</param>
        public TextColumn(GridView gv, Font font)
        {
            m_Grid = gv;
            m_Font = font;
        }

        /// <summary>
        /// Wartość pola w wierszu
        /// </summary>
        /// <param name="source">Źródło danych</param>
        /// <param name="rowNum">Numer wiersza</param>
        /// <returns>Wartość pola</returns>
        protected object GetCellValue(CurrencyManager source, int rowNum)
        {
            // A row past the list (the line for a new row) has no value.
            return rowNum < source.Count ? ((DataRowView)source.List[rowNum])[ListNumber] : DBNull.Value;
        }

        /// <summary>
        /// Dołączenie kolumny do listy
        /// </summary>
        /// <param name="value">Lista</param>
        protected override void SetDataGridInColumn(DataGrid value)
        {
            // The table style gets the grid's row height before the grid draws its rows with it.
            base.SetDataGridInColumn(value);
            if (DataGridTableStyle != null && m_Grid.RowHeight > 0)
                DataGridTableStyle.PreferredRowHeight = m_Grid.RowHeight;
        }

        /// <summary>
        /// Rysowanie komórki
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);
            g.DrawString(GetCellValue(source, rowNum).ToString(), m_Font, foreBrush, bounds);
        }

        // The list is read-only: the cells are only drawn, never edited.
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, SystemBrushes.Window, SystemBrushes.WindowText, alignToRight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Abort(int rowNum)
        {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly,
            string displayText, bool cellIsVisible)
        {
        }

        protected override int GetMinimumHeight()
        {
            return m_Grid.RowHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return m_Grid.RowHeight;
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return new Size(Width, m_Grid.RowHeight);
        }
    }
}
