using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius
{
    /// <summary>
    /// Kolumna listy z obrazkiem wg wartości pola
    /// </summary>
    public class ImageColumn : TextColumn
    {
        /// <summary>
        /// Obrazki kolejnych wartości pola
        /// </summary>
        private ImageList m_ImageList;

        /// <summary>
        /// Położenie obrazka w komórce
        /// </summary>
        public StringAlignment ImageAlignment = StringAlignment.Near;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="gv">Lista</param>
        /// <param name="imageList">Obrazki kolejnych wartości pola</param>
        public ImageColumn(GridView gv, ImageList imageList) : base(gv, gv.Font)
        {
            m_ImageList = imageList;
        }

        /// <summary>
        /// Rysowanie komórki
        /// </summary>
        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
            Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            // The field's value (0 or 1) is the index of the image. Any other value draws none.
            int n;
            int x = bounds.X;

            g.FillRectangle(backBrush, bounds);
            if (!Int32.TryParse(GetCellValue(source, rowNum).ToString(), out n) ||
                n < 0 || n >= m_ImageList.Images.Count)
                return;
            if (ImageAlignment == StringAlignment.Center)
                x += (bounds.Width - m_ImageList.ImageSize.Width) / 2;
            else if (ImageAlignment == StringAlignment.Far)
                x = bounds.Right - m_ImageList.ImageSize.Width;
            m_ImageList.Draw(g, x, bounds.Y + (bounds.Height - m_ImageList.ImageSize.Height) / 2, n);
        }
    }
}
