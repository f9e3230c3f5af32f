using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Sirius
{
    /// <summary>
    /// Lista wyników z sortowaniem i zapamiętaniem szerokości kolumn
    /// </summary>
    public class GridView : DataGrid
    {
        /// <summary>
        /// Numer kolumny sortowania, liczony od 1 po kolumnach z nagłówkiem
        /// </summary>
        public int SortedColumn;

        /// <summary>
        /// Czy sortowanie rosnące
        /// </summary>
        public bool SortAscent = true;

        /// <summary>
        /// Ilość linii tekstu w wierszu
        /// </summary>
        public int RowLines = 1;

        /// <summary>
        /// Wysokość wiersza w pikselach
        /// </summary>
        public int RowHeight;

        /// <summary>
        /// Ścieżka rejestru (HKCU) z szerokościami kolumn
        /// </summary>
        public string RegisterPrefsPath = "";

        /// <summary>
        /// Zmiana sortowania listy
        /// </summary>
        public event EventHandler SortChanged;

        /// <summary>
        /// Dane powiązane z listą przez jej własny kontekst
        /// </summary>
        private DataView m_BoundView;

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        public GridView()
        {
            TableStyles.CollectionChanged += new CollectionChangeEventHandler(TableStylesChanged);
        }

        /// <summary>
        /// Wyświetlane dane
        /// </summary>
        public DataView dataView
        {
            get { return DataSource as DataView; }
        }

        /// <summary>
        /// Ilość wyświetlanych wierszy
        /// </summary>
        public int Count
        {
            get { return dataView == null ? 0 : dataView.Count; }
        }

        /// <summary>
        /// Sortowanie danych wg kolumny SortedColumn
        /// </summary>
        public void MakeSort()
        {
            // Only the column styles with header text are counted, so a column without a header
            // (the tick column) is never a sort column. No match leaves the data unsorted.
            string strSort = "";
            int n = 0;

            foreach (DataGridColumnStyle dgStyle in TableStyles[0].GridColumnStyles)
                if (dgStyle.HeaderText.Length > 0 && ++n == SortedColumn)
                    strSort = dgStyle.MappingName + (SortAscent ? " ASC" : " DESC");
            dataView.Sort = strSort;
            if (SortChanged != null)
                SortChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Nowe źródło danych
        /// </summary>
        /// <param name="e">Argumenty zdarzenia</param>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            // Mono's DataGrid draws the list again only when the number of rows changes, so a
            // new RowFilter or Sort that keeps it would leave the old rows on the screen.
            // DataViewListChanged must also see each change before the grid's CurrencyManager
            // does, so the grid takes a new one, made after the handler is in place. The new
            // binding calls this method again for the same view.
            if (dataView != null && dataView != m_BoundView)
            {
                m_BoundView = dataView;
                dataView.ListChanged += new ListChangedEventHandler(DataViewListChanged);
                BindingContext = new BindingContext();
            }
            base.OnDataSourceChanged(e);
        }

        /// <summary>
        /// Zmiana wierszy wyświetlanych danych
        /// </summary>
        /// <param name="sender">Wyświetlane dane</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void DataViewListChanged(object sender, ListChangedEventArgs e)
        {
            // When an empty list gets rows, Mono's CurrencyManager moves to the first one before it
            // tells the grid to rebuild its rows. The grid fails on the row it does not hold yet,
            // and from then on no longer moves its current cell. A new CurrencyManager, which
            // already holds the rows, has the grid rebuild them before the old one moves.
            if (Count > 0 && ListManager.Position < 0)
                BindingContext = new BindingContext();
            Invalidate();
        }

        /// <summary>
        /// Wejście na listę
        /// </summary>
        /// <param name="e">Argumenty zdarzenia</param>
        protected override void OnEnter(EventArgs e)
        {
            // An empty list has no cell to edit, but Mono's DataGrid still starts editing its
            // first row on entering, and fails. So the grid starts editing only when it has rows.
            if (Count > 0)
                base.OnEnter(e);
        }

        /// <summary>
        /// Nowy styl tabeli
        /// </summary>
        /// <param name="sender">Kolekcja stylów</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void TableStylesChanged(object sender, CollectionChangeEventArgs e)
        {
            // The grid follows the column widths of a new table style.
            DataGridTableStyle myTableStyle = e.Element as DataGridTableStyle;

            if (e.Action != CollectionChangeAction.Add || myTableStyle == null)
                return;
            foreach (DataGridColumnStyle dgStyle in myTableStyle.GridColumnStyles)
                dgStyle.WidthChanged += new EventHandler(ColumnWidthChanged);
        }

        /// <summary>
        /// Zapis szerokości kolumny do rejestru
        /// </summary>
        /// <param name="sender">Styl kolumny</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void ColumnWidthChanged(object sender, EventArgs e)
        {
            // The width is kept under the column's header text, where FormatGrid reads it back.
            DataGridColumnStyle dgStyle = (DataGridColumnStyle)sender;

            if (RegisterPrefsPath.Length == 0 || dgStyle.HeaderText.Length == 0)
                return;
            using (Microsoft.Win32.RegistryKey cuKey =
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegisterPrefsPath))
                cuKey.SetValue(dgStyle.HeaderText, dgStyle.Width);
        }
    }
}
