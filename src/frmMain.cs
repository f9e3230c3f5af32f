/*
 * Lists the products of the connected database that are neither blocked nor deleted, and lets the
 * user tick rows and set or clear one of three sales flags on the ticked rows in one transaction.
 * FrmMainLoad opens the shared m_Connection, fills the group and feature lists, loads rows through
 * GetData and applies DoFilter; the connection stays open until FrmMainFormClosed. GetData
 * rebuilds the table, DoFilter only sets the view's RowFilter and SortList drives the grid's sort.
 * m_bProcessing keeps loading and updating from overlapping, and m_bLoadForm mutes the list
 * handlers during startup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using ADODB;
using Sirius;
using System.Globalization;

namespace ParametryTowarow
{
    /// <summary>
    /// Wygląd głównego okna programu
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Szerokość okna formy przy starcie modułu
        /// </summary>
        const int m_StartWidth = 700;

        /// <summary>
        /// Wysokość okna formy przy starcie modułu
        /// </summary>
        const int m_StartHeight = 360;

        /// <summary>
        /// Minimalna ilość piksli w kolumnie
        /// </summary>
        const int m_MinColumnWidth = 20;

        #region Zmienne prywatne
    
        /// <summary>
        /// Filtr
        /// </summary>
        private frmFilter myFilter;

        /// <summary>
        /// Połaczenie z bazą danych
        /// </summary>
        private System.Data.OleDb.OleDbConnection m_Connection;

        /// <summary>
        /// Czy obiekty formy są zainicjowane
        /// </summary>
        private bool m_bLoadForm;

        /// <summary>
        /// Czy trwa dowolne przetwarzanie w tle
        /// </summary>
        private bool m_bProcessing;

        /// <summary>
        /// Aktualny numer wiersza na liście
        /// </summary>
        private int m_nRowNumber;

        #endregion
        #region Obsługa zdarzeń formy

        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="con">Połączenie bazodanowe z katalogiem wskazywanym przez hasło</param>
        public frmMain(ADODB.Connection con)
        {
            // Only builds the OleDb connection from the caller's ADODB connection string; it is
            // opened later in FrmMainLoad.
            InitializeComponent();

            string strConnection = "";

            strConnection = con.ConnectionString;
            if (!strConnection[strConnection.Length - 1].Equals(";"))
                strConnection += ";";
            // A connection timeout of 100 and Current Language=Polish are appended to the copied
            // string before the OleDb connection is created from it.
            strConnection += "Connection Timeout=100;" + "Current Language=Polish;";
            m_Connection = new System.Data.OleDb.OleDbConnection(strConnection);
        }

        /// <summary>
        /// Inicjalizacja obiektów formy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void FrmMainLoad(object sender, System.EventArgs e)
        {
            OleDbCommand myCommand = null;
            OleDbDataReader myDataReader = null;
            Microsoft.Win32.RegistryKey cuKey = null;
            // DataSys starts as today and is later raised to the newest document or note date, so
            // the date check also trips when the data is newer than the clock.
            DateTime DataSys = System.DateTime.Today;
            // The cutoff date is parsed with an exact format, so the result does not depend on the
            // machine's regional settings.
            DateTime DataZab = System.DateTime.ParseExact("2008-01-01", "yyyy-MM-dd",
                new CultureInfo("pl-PL", true));
            // Accepted hashed tax numbers; the hash of the company's tax-number digits is compared
            // with each entry.
            string[] arrNIP = {"NIP_MD5_HASH_PLACEHOLDER"};   // Dodaj zakodowany NIP firmy
            string strPodmiotNIP = "";
            string strPodmiotNIP_1 = "";
            string strSQL = "";
            // The same key holds the window state read here, the column widths read in FormatGrid
            // and the values saved in WriteToRegistry.
            string strKeyName = DataInterface.AppRegistryPath + "\\Towary"; 
            object myValue = null;
            int n;

            try
            {
                // Every later query and the update transaction reuse this open connection;
                // FrmMainFormClosed closes it.
                m_Connection.Open();

                using (myCommand = new OleDbCommand())
                {
                    myCommand.Connection = m_Connection;
                    // Kodowanie NIP firmy
                    strSQL =      "SELECT adr_NIP FROM adr__Ewid";
                    // Tax number of the address record with type 8 and object id 1; a null or
                    // empty result leaves strPodmiotNIP empty.
                    strSQL = strSQL + " WHERE (adr_TypAdresu = 8)";
                    strSQL = strSQL + " AND (adr_IdObiektu = 1)";
                    myCommand.CommandText = strSQL;
                    myValue = myCommand.ExecuteScalar();
                    if (!Convert.IsDBNull(myValue) && myValue.ToString().Length > 0)
                        strPodmiotNIP = myValue.ToString();

                    DateTime DataDokumentu = DateTime.Today;
                    DateTime DataNotesu = DateTime.Today;
                    // Newest document issue date; on an empty table MAX yields NULL and
                    // DataDokumentu stays today.
                    strSQL = "SELECT MAX(dok_DataWyst) FROM dok__Dokument";
                    myCommand.CommandText = strSQL;
                    myValue = myCommand.ExecuteScalar();
                    // The provider returns the MAX result as a date, so it is taken as it is,
                    // whatever text form the machine's regional settings give it.
                    if (!Convert.IsDBNull(myValue) && myValue.ToString().Length > 0)
                        DataDokumentu = (DateTime)myValue;

                    // Same for finance notes, with DataNotesu staying today when nothing is found.
                    strSQL = "SELECT MAX(nzf_Data) FROM nz__Finanse";
                    myCommand.CommandText = strSQL;
                    myValue = myCommand.ExecuteScalar();
                    if (!Convert.IsDBNull(myValue) && myValue.ToString().Length > 0)
                        DataNotesu = (DateTime)myValue;
                    // DataSys ends as the latest of today, the newest document date and the newest
                    // note date.
                    if (DateTime.Compare(DataDokumentu, DataSys) > 0)
                        DataSys = DataDokumentu;
                    if (DateTime.Compare(DataNotesu, DataSys) > 0)
                        DataSys = DataNotesu;
                }

                // Only digits are kept, so separators do not change the hash; for example 12-34
                // becomes 1234.
                for (int i = 0; i < strPodmiotNIP.Length; i++)
                    if (Char.IsDigit(strPodmiotNIP, i))
                        strPodmiotNIP_1 += strPodmiotNIP[i];
                // An empty digit string is not hashed and is compared as it is.
                if (strPodmiotNIP_1.Length > 0)
                    strPodmiotNIP_1 = DataInterface.MD5(strPodmiotNIP_1);
                // The form closes only when the hash is absent from arrNIP and either today or
                // DataSys is after the cutoff; before the cutoff any company passes.
                if (Array.FindIndex(arrNIP, delegate(String A_strNIP) { return A_strNIP == strPodmiotNIP_1; }) == -1)
                    if (System.DateTime.Today.CompareTo(DataZab) > 0 || DataSys.CompareTo(DataZab) > 0)
                    {
                        MessageBox.Show(this, "Zestawienie nie jest przeznaczone do pracy z podmiotem " +
                            "o numerze NIP " + strPodmiotNIP + ".", "Niepoprawny numer NIP",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Closing from the Load handler and returning skips the whole grid and
                        // list setup.
                        Close();
                        return;
                    }

                // Inicjalizacja zestawienia
                myResultGrid.DataSource = GetTableStructure();
                // FormatGrid reads the grid's dataView, so it runs only after the empty structure
                // is bound; GetData rebuilds the styles again once real rows exist.
                FormatGrid(myResultGrid);
                this.ActiveControl = myResultGrid;
                myResultGrid.Focus();
                // SortChanged keeps the sort menu checks in step with the grid and is hooked
                // before the first SortList call.
                myResultGrid.SortChanged += new System.EventHandler(this.SortChanged);
                // The first sort menu item is Symbol, so the list starts sorted by symbol.
                SortList(mnUporzadkuj.DropDownItems[0], null);

                // Wypełnienie list wyboru
                using (myCommand = new OleDbCommand())
                {
                    myCommand.Connection = m_Connection;
                    strSQL = "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw";
                    strSQL = strSQL + " ORDER BY grt_Nazwa";
                    myCommand.CommandText = strSQL;
                    myDataReader = myCommand.ExecuteReader();
                    tcmbGrupa.Items.Clear();
                    // Value 0 means no group condition and -1 means products without a group;
                    // DoFilter relies on exactly these two values.
                    tcmbGrupa.Items.Add(new ComboItem("> wszystkie <", 0));
                    tcmbGrupa.Items.Add(new ComboItem("> brak <", -1));
                    while (myDataReader.Read())
                    {
                        n = 0;
                        // An id that fails to parse becomes 0 and would clash with the "all"
                        // entry, so such rows are skipped.
                        Int32.TryParse(myDataReader.GetValue(0).ToString(), out n);
                        if (n != 0)
                            tcmbGrupa.Items.Add(new ComboItem(myDataReader.GetValue(1).ToString(), n));
                    }
                    // The reader is closed before the same command opens another reader on this
                    // connection.
                    myDataReader.Close();

                    // The feature list is built the same way; DoFilter matches its ids against the
                    // <id> markers GetData writes into w_IdCechy.
                    strSQL = "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw";
                    strSQL = strSQL + " ORDER BY ctw_Nazwa";
                    myCommand.CommandText = strSQL;
                    myDataReader = myCommand.ExecuteReader();
                    tcmbCecha.Items.Clear();
                    tcmbCecha.Items.Add(new ComboItem("> wszystkie <", 0));
                    tcmbCecha.Items.Add(new ComboItem("> brak <", -1));
                    while (myDataReader.Read())
                    {
                        n = 0;
                        Int32.TryParse(myDataReader.GetValue(0).ToString(), out n);
                        if (n != 0)
                            tcmbCecha.Items.Add(new ComboItem(myDataReader.GetValue(1).ToString(), n));
                    }
                    myDataReader.Close();
                }

                // Order matters: MnWykonajClick maps indexes 0, 1 and 2 to tw_SklepInternet,
                // tw_SerwisAukcyjny and tw_SprzedazMobilna.
                tcmbParametr.Items.Add("sklepu internetowego");
                tcmbParametr.Items.Add("serwisu aukcyjnego");
                tcmbParametr.Items.Add("sprzedaży mobilnej");

                // Index 0 writes 1 into the chosen column, index 1 writes 0.
                tcmbOperacja.Items.Add("dodania pozycji do");
                tcmbOperacja.Items.Add("usunięcia pozycji z");

                // Wyświetlenie danych
                m_bLoadForm = true;
                // m_bLoadForm is true while these selections are made, so the SelectedIndexChanged
                // handlers do not run DoFilter before GetData has loaded any rows.
                if (tcmbGrupa.Items.Count > 0)
                    tcmbGrupa.SelectedIndex = 0;
                if (tcmbCecha.Items.Count > 0)
                    tcmbCecha.SelectedIndex = 0;
                m_bLoadForm = false;
                // GetData loads every row, then DoFilter applies the initial choices, both "all"
                // at this point.
                GetData();

                if (tcmbOperacja.Items.Count > 0)
                    tcmbOperacja.SelectedIndex = 0;
                if (tcmbParametr.Items.Count > 0)
                    tcmbParametr.SelectedIndex = 0;
                DoFilter();

                //Inicjacja rejestru               
                cuKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strKeyName);
                // The key is opened read-only; a missing key is created so the reads below fall
                // back to their defaults.
                if (cuKey == null)
                    cuKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strKeyName);
                if (cuKey != null)
                {
                    // WriteToRegistry stores the state as an int; when it is maximized, the stored
                    // size and position are not applied.
                    myValue = cuKey.GetValue("State", FormWindowState.Normal);
                    if ((int)myValue == (int)FormWindowState.Maximized)
                        WindowState = FormWindowState.Maximized;
                    else
                    {
                        // Szerokość okna formy
                        n = m_StartWidth;
                        // A missing value keeps the default; a value that fails to parse makes
                        // TryParse set n to 0.
                        myValue = cuKey.GetValue("Width", n);
                        Int32.TryParse(myValue.ToString(), out n);
                        Width = n;

                        // Wysokość okna formy
                        n = m_StartHeight;
                        myValue = cuKey.GetValue("Height", n);
                        Int32.TryParse(myValue.ToString(), out n);
                        Height = n;

                        // Lewy górny róg okna formy
                        n = (Screen.PrimaryScreen.Bounds.Width - Width) / 2;
                        // The default centers the window on the primary screen: a 1920-pixel
                        // screen and width 700 give (1920 - 700) / 2 = 610.
                        myValue = cuKey.GetValue("X", n);
                        Int32.TryParse(myValue.ToString(), out n);
                        Left = n;

                        // Górna krawędź okna formy
                        n = (Screen.PrimaryScreen.Bounds.Height - Height) / 2;
                        // Same for the top edge: a 1080-pixel screen and height 360 give 360.
                        myValue = cuKey.GetValue("Y", n);
                        Int32.TryParse(myValue.ToString(), out n);
                        Top = n;
                    }

                    // Położenie obiektów
                    FrmMainResizeEnd(null, null);
                    cuKey.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading, including a failed Open, is reported and the form
                // closes instead of showing partial data.
                MessageBox.Show(this, "Wystąpił błąd.\n" + ex.Message, "Błąd krytyczny",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        /// <summary>
        /// Zakończenie modułu
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void FrmMainFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The connection is closed only if open and then disposed; the window settings are
            // written afterwards from the form's final bounds.
            if (m_Connection != null)
            {
                if (m_Connection.State == System.Data.ConnectionState.Open)
                    m_Connection.Close();
                m_Connection.Dispose();
            }
            WriteToRegistry();
        }

        /// <summary>
        /// Wykonanie po zmianie rozmiaru okna
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void FrmMainResizeEnd(object sender, System.EventArgs e)
        {
            // Centers the wait panel over the grid: grid top 74, height 252 and panel height 52
            // give 74 + (252 - 52) / 2 = 174.
            panelWait.Top = myResultGrid.Top + (myResultGrid.Height - panelWait.Height) / 2;
            panelWait.Left = myResultGrid.Left + (myResultGrid.Width - panelWait.Width) / 2;
        }

        /// <summary>
        /// Zmiana wartości wskaźnika zaznaczenia wiersza 
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu DataGrid</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MyResultGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The mouse path of CheckUnCheckRow toggles the row only when the click hit a cell in
            // the checkbox column.
            CheckUnCheckRow(true, e.X, e.Y);
            // Downward example: anchor at row 2 and a Shift-click on row 5 set rows 2 to 4 to 1,
            // and row 5 keeps the state CheckUnCheckRow gave it.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // m_nRowNumber still holds the earlier row at this point, because
                // CurrentCellChanged does not store the row while the button is down. Only one of
                // the two loops runs, depending on the direction. Both leave the range end in its
                // clicked state.
                for (int i = m_nRowNumber; i < myResultGrid.CurrentRowIndex; i++)
                    myResultGrid.dataView[i]["w_IsSelect"] = 1;
                // Upward example: anchor at row 7 and a Shift-click on row 3 set rows 3 to 6 to 1
                // and leave row 7 as it was.
                for (int i = myResultGrid.CurrentRowIndex; i < m_nRowNumber; i++)
                    myResultGrid.dataView[i]["w_IsSelect"] = 1;
            }
            // The clicked row becomes the anchor for the next Shift-click.
            m_nRowNumber = myResultGrid.CurrentRowIndex;
        }

        /// <summary>
        /// Zmiana wartości wskaźnika zaznaczenia wiersza 
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu DataGrid</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MyResultGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space toggles the current row without the checkbox-column test the mouse path uses.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
                CheckUnCheckRow(false, 0, 0);
        }

        /// <summary>
        /// Zapamiętanie nowej pozycji kursora na liście
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu DataGrid</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MyResultGridCurrentCellChanged(object sender, System.EventArgs e)
        {
            // Remembered for the Shift-click range in MyResultGridMouseClick. A click moves the
            // current row while its button is down, so the click itself stores it when it ends.
            if (Control.MouseButtons == MouseButtons.None)
                m_nRowNumber = myResultGrid.CurrentRowIndex;
        }

        /// <summary>
        /// Odświeżenie
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnOdswiezClick(object sender, System.EventArgs e)
        {
            // The menu index of the current sort column is taken before reloading, using the same
            // SortedColumn - 1 mapping as SortChanged.
            int n = myResultGrid.SortedColumn - 1;

            if (m_bProcessing)
                return;

            // GetData reloads every row unticked and resets sorting to column 1 ascending, so
            // SortList below restores the column but the direction stays ascending.
            GetData();
            // The new DataView from GetData has no RowFilter, so the current filter has to be
            // applied again.
            DoFilter();
            SortList(mnUporzadkuj.DropDownItems[n], null);
        }

        /// <summary>
        /// Usuwanie filtrowania wierszy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnDeleteFilterClick(object sender, System.EventArgs e)
        {
            // Already unfiltered: nothing to do.
            if (mnDeleteFilter.Checked)
                return;

            mnFilter.Checked = false;
            mnDeleteFilter.Checked = true;
            tbFilter.Checked = false;
            tbDeleteFilter.Checked = true;

            // Dropping the dialog makes DoFilter skip its conditions, and the next MnFilterClick
            // creates a fresh, empty dialog.
            if (myFilter != null)
            {
                myFilter.Close();
                myFilter = null;
            }

            DoFilter();
            // Every tick in the table is cleared after the filter changes, visible or not.
            MnOdznaczWszystkieClick(null, null);
        }

        /// <summary>
        /// Włączenie filtrowania wierszy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnFilterClick(object sender, System.EventArgs e)
        {
            // The checks are set before the dialog opens; on cancel, MnDeleteFilterClick therefore
            // finds mnDeleteFilter unchecked and does not return early.
            mnFilter.Checked = true;
            mnDeleteFilter.Checked = false;
            tbFilter.Checked = true;
            tbDeleteFilter.Checked = false;

            // The dialog object is kept between calls, so its text boxes keep the last entries
            // when it is reopened.
            if (myFilter == null)
                myFilter = new frmFilter();
            myFilter.ShowDialog(this);
            // OK applies the dialog's fields; cancel removes all dialog filtering rather than
            // keeping the previous filter.
            if (myFilter.DialogResult == DialogResult.OK)
            {
                DoFilter();
                MnOdznaczWszystkieClick(null, null);
            }
            else
                MnDeleteFilterClick(null, null);
        }
      
        /// <summary>
        /// Zaznaczenie wszystkich wierszy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnZaznaczWszystkieClick(object sender, System.EventArgs e)
        {
            // All table rows are cleared first, including rows hidden by the filter, and only rows
            // in the current view are then ticked, so hidden rows never end up ticked.
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            for (int i = 0; i < myResultGrid.dataView.Count; i++)            
                myResultGrid.dataView[i]["w_IsSelect"] = 1;
            myResultGrid.Invalidate();
        }

        /// <summary>
        /// Odznaczenie wszystkich wierszy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnOdznaczWszystkieClick(object sender, System.EventArgs e)
        {
            // Clears every row of the underlying table, not only the visible ones.
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            myResultGrid.Invalidate();
        }

        /// <summary>
        /// Zakończenie modułu
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnZakonczClick(object sender, System.EventArgs e)
        {
            Close();
        }
      
        /// <summary>
        /// Wykonanie
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void MnWykonajClick(object sender, System.EventArgs e)
        {
            OleDbCommand myCommand = null;
            OleDbTransaction myTransaction = null;
            Cursor saveCursor = this.Cursor;
            string strCommand = "";
            bool bSelect = false;

            // Nothing happens while a load or another update runs, or when no visible row is
            // ticked.
            if (m_bProcessing)
                return;
            // Only rows in the current view count: ticked rows hidden by the group or feature
            // lists are neither tested here nor updated below.
            for (int n = 0; n < myResultGrid.dataView.Count; n++)
            {
                if (myResultGrid.dataView[n]["w_IsSelect"].ToString() == "1")
                {
                    bSelect = true;
                    break;
                }
            }
            if (!bSelect)
                return;

            try
            {
                m_bProcessing = true;
                this.Cursor = Cursors.WaitCursor;
                myProgressBar.Visible = false;
                panelWait.Visible = true;
                // Refresh paints the wait panel at once, since the update loop runs on the UI
                // thread.
                this.Refresh();

                // Progress bar
                myProgressBar.Minimum = 0;
                // The maximum is the view's row count, because the bar advances on every row,
                // ticked or not.
                myProgressBar.Maximum = myResultGrid.dataView.Count;
                myProgressBar.Value = myProgressBar.Minimum;
                myProgressBar.Visible = true;

                myCommand = new OleDbCommand();
                myCommand.Connection = m_Connection;
                // All updates share one transaction, so an error on any row rolls back every
                // change already made in this run.
                myTransaction = m_Connection.BeginTransaction();
                myCommand.Transaction = myTransaction;
                for (int n = 0; n < myResultGrid.dataView.Count; n++)
                {
                    bSelect = false;
                    myProgressBar.Value = n + 1;
                    if (myResultGrid.dataView[n]["w_IsSelect"].ToString() != "1")
                        continue;

                    // Example: operation index 0, parameter index 1 and w_Id 57 give UPDATE
                    // tw__Towar SET tw_SerwisAukcyjny = 1 WHERE (tw_Id = 57).
                    strCommand = "UPDATE tw__Towar SET ";

                    switch (tcmbParametr.SelectedIndex)
                    {
                        case 0 : // Sklep internetowy
                            strCommand += "tw_SklepInternet = " + (tcmbOperacja.SelectedIndex == 0 ? "1" : "0");
                            break;
                        case 1 : // Serwis aukcyjny
                            strCommand += "tw_SerwisAukcyjny = " + (tcmbOperacja.SelectedIndex == 0 ? "1" : "0");
                            break;
                        case 2 : // Sprzedaż mobilna
                            strCommand += "tw_SprzedazMobilna = " + (tcmbOperacja.SelectedIndex == 0 ? "1" : "0");
                            break;
                    }
                    strCommand += " WHERE (tw_Id = " + myResultGrid.dataView[n]["w_Id"].ToString() + ")";

                    myCommand.CommandText = strCommand;
                    myCommand.ExecuteNonQuery();
                }
                // The transaction is committed and set to null before the message box, so the
                // catch block rolls back only when the failure came before the commit.
                myTransaction.Commit();
                myTransaction.Dispose();
                myTransaction = null;
                // The flag has to be false before MnOdswiezClick runs in finally, otherwise both
                // that method and GetData return without reloading.
                m_bProcessing = false;
                panelWait.Visible = false;
                myProgressBar.Visible = false;
                this.Cursor = saveCursor;
                this.Refresh();
                MessageBox.Show(this, "Operacja wykonana poprawnie.", "Koniec operacji",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The transaction is null when BeginTransaction itself failed or the commit
                // already succeeded.
                if (myTransaction != null)
                {
                    myTransaction.Rollback();
                    myTransaction.Dispose();
                    myTransaction = null;
                }
                MessageBox.Show(this, "Wystąpił błąd: " + ex.Message, "Operacja",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (myCommand != null)
                    myCommand.Dispose();
                m_bProcessing = false;
                panelWait.Visible = false;
                myProgressBar.Visible = false;
                this.Cursor = saveCursor;
                this.Refresh();
                // The grid is reloaded after success or failure, which clears all ticks and shows
                // the values now stored in the database.
                MnOdswiezClick(null, null);
            }
        }

        /// <summary>
        /// zmienia parametr dla ktrurego ma być filtrowanie wierszy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void TcmbGrupaSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skipped while FrmMainLoad fills the lists; the load calls DoFilter itself once rows
            // exist.
            if (m_bLoadForm)
                return;

            DoFilter();
        }

        /// <summary>
        /// zmienia parametr dla ktrurego ma być filtrowanie wierszy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void TcmbCechaSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same guard as for the group list.
            if (m_bLoadForm)
                return;

            DoFilter();
        }
        #endregion

        /// <summary>
        /// Tworzenie struktury wynikowej tabeli z danymi
        /// </summary>
        /// <returns>Stuktura tabeli wynikowej</returns>
        private System.Data.DataView GetTableStructure()
        {
            // Returns a view over a new, empty table; GetData fills it, while FrmMainLoad binds it
            // empty at startup.
            System.Data.DataView myDataView = new DataView();
            System.Data.DataColumn myColumn = null;

            // The table name must equal the MappingName FormatGrid gives its table style, because
            // a DataGrid applies a style only to the table it is mapped to.
            myDataView.Table = new DataTable("tabela");

            // Column exists only in data view
            myDataView.Table.Columns.Add(new DataColumn("w_IsSelect", System.Type.GetType("System.Int32")));
           
            // Column order fixes the index of each value in GetData's rowValues: 0 w_IsSelect, 1
            // to 5 the shown fields, 6 w_Id, 7 w_IdGrupy, 8 w_IdCechy.
            myColumn = new DataColumn("w_Symbol", System.Type.GetType("System.String"));
            myColumn.Caption = "Symbol";
            myDataView.Table.Columns.Add(myColumn);

            myColumn = new DataColumn("w_Nazwa", System.Type.GetType("System.String"));
            myColumn.Caption = "Nazwa";
            myDataView.Table.Columns.Add(myColumn);

            myColumn = new DataColumn("w_SklepInternet", System.Type.GetType("System.Int32"));
            myColumn.Caption = "Sklep internetowy";
            myDataView.Table.Columns.Add(myColumn);

            myColumn = new DataColumn("w_SerwisAukcyjny", System.Type.GetType("System.Int32"));
            myColumn.Caption = "Serwis aukcyjny";
            myDataView.Table.Columns.Add(myColumn);

            myColumn = new DataColumn("w_SprzedazMobilna", System.Type.GetType("System.Int32"));
            myColumn.Caption = "Sprzedaż mobilna";
            myDataView.Table.Columns.Add(myColumn);

            // w_Id, w_IdGrupy and w_IdCechy get no column style in FormatGrid, so they are hidden;
            // the update and the filters use them.
            myDataView.Table.Columns.Add(new DataColumn("w_Id", System.Type.GetType("System.Int32")));

            myDataView.Table.Columns.Add(new DataColumn("w_IdGrupy", System.Type.GetType("System.Int32")));

            // Holds <id> markers such as "<3> <12>", matched with LIKE in DoFilter.
            myDataView.Table.Columns.Add(new DataColumn("w_IdCechy", System.Type.GetType("System.String")));
            return myDataView;
        }

        /// <summary>
        /// Pobranie danych w tle
        /// </summary>
        private void GetData()
        {           
            DataView myTowar = null;
            DataView myTowarTmp = null;
            DataView myCechaTowar = null;
            Cursor saveCursor = this.Cursor;
            object [] rowValues = null;
            string strSQL = "";

            // Returns at once while another load or update runs; the flag is cleared only at the
            // end of this method.
            if (m_bProcessing)
                return;
            m_bProcessing = true;

            this.Cursor = Cursors.WaitCursor;
            myProgressBar.Visible = false;
            panelWait.Visible = true;
            this.Refresh();

            // Pobranie własności towarów
            strSQL = "SELECT (0) AS w_IsSelect, tw_Id, tw_Symbol, tw_Nazwa, tw_SklepInternet," +
                " tw_SerwisAukcyjny, tw_SprzedazMobilna, tw_IdGrupa FROM tw__Towar";
            // (0) AS w_IsSelect starts each loaded row unticked.
            strSQL = strSQL + " WHERE (tw_Zablokowany = 0)";
            strSQL = strSQL + " AND (tw_Usuniety = 0)";
            myTowarTmp = DataInterface.GetDataView(m_Connection, strSQL,
                new string[] { "w_IsSelect", "tw_Id", "tw_Symbol", "tw_Nazwa", 
                    "tw_SklepInternet", "tw_SerwisAukcyjny", "tw_SprzedazMobilna", "tw_IdGrupa",
                    "grt_Nazwa" });
            // DoEvents lets the window repaint between the long steps, since all loading runs on
            // the UI thread.
            Application.DoEvents();

            // Pobranie wskaźników cech
            strSQL = "SELECT cht_IdTowar, cht_IdCecha, ctw_Nazwa " +
                "FROM tw_CechaTw INNER JOIN sl_CechaTw ON tw_CechaTw.cht_IdCecha=sl_CechaTw.ctw_Id";           
            // All product-feature links are loaded in one query and narrowed per product with
            // RowFilter below, instead of one query per product.
            myCechaTowar = DataInterface.GetDataView(m_Connection, strSQL,
                new string[] { "cht_IdTowar", "cht_IdCecha", "ctw_Nazwa" });
            Application.DoEvents();

            // A new table is built on each load, so old rows, their ticks and the old view's
            // RowFilter are all dropped.
            myTowar = GetTableStructure();             
            myTowar.Table.Clear();
            // BeginLoadData suspends notifications, index upkeep and constraints while rows are
            // added; EndLoadData restores them.
            myTowar.Table.BeginLoadData();

            // Progress bar
            myProgressBar.Minimum = 0;
            myProgressBar.Maximum = myTowarTmp.Count;
            myProgressBar.Value = myProgressBar.Minimum;
            myProgressBar.Visible = true;

            // Uzupełnienie pól
            for (int n = 0; n < myTowarTmp.Count; n++)
            {
                string strFieldValue = "";

                Application.DoEvents();
                myProgressBar.Value = n + 1;

                // The array is sized from the table's columns, and each index below must match the
                // column order set in GetTableStructure.
                rowValues = new object[myTowar.Table.Columns.Count];
                rowValues[0] = myTowarTmp[n]["w_IsSelect"];
                rowValues[1] = myTowarTmp[n]["tw_Symbol"];
                rowValues[2] = myTowarTmp[n]["tw_Nazwa"];
                rowValues[3] = myTowarTmp[n]["tw_SklepInternet"];
                rowValues[4] = myTowarTmp[n]["tw_SerwisAukcyjny"];
                rowValues[5] = myTowarTmp[n]["tw_SprzedazMobilna"];
                // Narrows the links to the current product; tw_Id is numeric, so the filter value
                // needs no quotes.
                myCechaTowar.RowFilter = "cht_IdTowar = " + myTowarTmp[n]["tw_Id"].ToString();
                for (int i = 0; i < myCechaTowar.Count; i++)
                {
                    // Markers are joined with spaces: features 3 and 12 give "<3> <12>", and a
                    // product without features gets an empty string.
                    if (strFieldValue.Length > 0)
                        strFieldValue += " ";
                    strFieldValue += "<" + myCechaTowar[i]["cht_IdCecha"].ToString() + ">";
                }
                rowValues[6] = myTowarTmp[n]["tw_Id"];
                // A product without a group stores 0, which is what the "> brak <" entry filters
                // for in DoFilter.
                rowValues[7] = Convert.IsDBNull(myTowarTmp[n]["tw_IdGrupa"]) ? 0 : myTowarTmp[n]["tw_IdGrupa"];
                rowValues[8] = strFieldValue;
                myTowar.Table.Rows.Add(rowValues);
            }
            myTowar.Table.EndLoadData();
            Application.DoEvents();

            // Zestawienie wynikowe
            myResultGrid.DataSource = myTowar;
            FormatGrid(myResultGrid);           
            // Sorting is reset to the first column ascending on every load; MnOdswiezClick
            // restores the column afterwards.
            myResultGrid.SortAscent = true;
            myResultGrid.SortedColumn = 1;
            myResultGrid.MakeSort();
            this.ActiveControl = myResultGrid;
            myResultGrid.Focus();
            Application.DoEvents();

            this.Cursor = saveCursor;
            panelWait.Visible = false;
            myProgressBar.Visible = false;
            // Cleared only after the grid is bound, so no other load or update starts in the
            // middle.
            m_bProcessing = false;            
            this.Refresh();
            myResultGrid.Focus();
        }
        

        /// <summary>
        /// Formatowanie listy wyników
        /// </summary>
        /// <param name="gv">GridView</param>
        private void FormatGrid(Sirius.GridView gv)
        {
            DataGridTableStyle myTableStyle = new DataGridTableStyle();            
            DataGridColumnStyle myStyle;
            Microsoft.Win32.RegistryKey cuKey = null;
            object myValue = null;
            int n = 0;

            // Ścieżka do formatów wyświetlania.
            gv.RegisterPrefsPath = DataInterface.AppRegistryPath + "\\Towary";      
            // Same key as FrmMainLoad and WriteToRegistry use; it is created when missing so the
            // width reads below have a key.
            cuKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
            if (cuKey == null)
                cuKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);

            // Checkbox column for w_IsSelect: TrueValue 1 and FalseValue 0 match the Int32 column,
            // and AllowNull off keeps it two-state.
            myStyle = new DataGridBoolColumn();
            myStyle.Width = m_MinColumnWidth;
            myStyle.MappingName = "w_IsSelect";
            // The empty header lets SortList skip this column when numbering sortable columns.
            myStyle.HeaderText = "";
            myStyle.ReadOnly = false;
            ((DataGridBoolColumn)myStyle).AllowNull = false;
            ((DataGridBoolColumn)myStyle).TrueValue = 1;
            ((DataGridBoolColumn)myStyle).FalseValue  = 0;
            myTableStyle.GridColumnStyles.Add(myStyle);           
                      
            // ListNumber is the column's index in the table, found by name.
            myStyle = new TextColumn(gv, gv.Font);
            ((TextColumn)myStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Symbol");
            myStyle.MappingName = "w_Symbol";
            myStyle.HeaderText = "Symbol";
            myStyle.ReadOnly = false;
            n = 110;
            if (cuKey != null)
            {
                // Widths are stored under the header text; a missing value keeps the default 110
                // and an unparsable one gives 0.
                myValue = cuKey.GetValue(myStyle.HeaderText, n);
                Int32.TryParse(myValue.ToString(), out n);
            }
            myStyle.Width = n;
            myTableStyle.GridColumnStyles.Add(myStyle);

            myStyle = new TextColumn(gv, gv.Font);
            ((TextColumn)myStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Nazwa");
            myStyle.MappingName = "w_Nazwa";
            myStyle.HeaderText = "Nazwa";
            myStyle.ReadOnly = false;  
            n = 170;
            if (cuKey != null)
            {
                myValue = cuKey.GetValue(myStyle.HeaderText, n);
                Int32.TryParse(myValue.ToString(), out n);
            }
            myStyle.Width = n;
            myTableStyle.GridColumnStyles.Add(myStyle);

            // Flag columns are drawn with images from myImageList, centered, with a default width
            // of 120.
            myStyle = new ImageColumn(gv, myImageList);
            ((ImageColumn)myStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_SklepInternet");
            myStyle.MappingName = "w_SklepInternet";
            myStyle.HeaderText = "Sklep internetowy";
            n = 120;
            if (cuKey != null)
            {
                myValue = cuKey.GetValue(myStyle.HeaderText, n);
                Int32.TryParse(myValue.ToString(), out n);
            }
            myStyle.Width = n;
            ((ImageColumn)myStyle).ImageAlignment = StringAlignment.Center;
            myTableStyle.GridColumnStyles.Add(myStyle);           
                      
            myStyle = new ImageColumn(gv, myImageList);
            ((ImageColumn)myStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_SerwisAukcyjny");
            myStyle.MappingName = "w_SerwisAukcyjny";
            myStyle.HeaderText = "Serwis aukcyjny";
            n = 120;
            if (cuKey != null)
            {
                myValue = cuKey.GetValue(myStyle.HeaderText, n);
                Int32.TryParse(myValue.ToString(), out n);
            }
            myStyle.Width = n;
            ((ImageColumn)myStyle).ImageAlignment = StringAlignment.Center;
            myTableStyle.GridColumnStyles.Add(myStyle);     

            myStyle = new ImageColumn(gv, myImageList);
            ((ImageColumn)myStyle).ListNumber = gv.dataView.Table.Columns.IndexOf("w_SprzedazMobilna");
            myStyle.MappingName = "w_SprzedazMobilna";
            myStyle.HeaderText = "Sprzedaż mobilna";
            n = 120;
            if (cuKey != null)
            {
                myValue = cuKey.GetValue(myStyle.HeaderText, n);
                Int32.TryParse(myValue.ToString(), out n);
            }
            myStyle.Width = n;
            ((ImageColumn)myStyle).ImageAlignment = StringAlignment.Center;
            myTableStyle.GridColumnStyles.Add(myStyle);           

            // Default row height is the form font's height times 1.25, truncated, times
            // gv.RowLines; a 13-pixel font gives 16 per line.
            n = (int)(Font.GetHeight() * 1.25) * gv.RowLines;
            // A RowHeight saved by WriteToRegistry overrides the default.
            myValue = cuKey.GetValue("RowHeight", n);           
            Int32.TryParse(myValue.ToString(), out n);
            cuKey.Close();
            gv.RowHeight = n;

            // Clearing drops any earlier style, including the designer's, so only this one maps to
            // the table.
            gv.TableStyles.Clear();
            // Header-click sorting is off; sorting goes through SortList and the grid's
            // SortedColumn.
            myTableStyle.AllowSorting = false;
            myTableStyle.AlternatingBackColor = Color.FromArgb(240, 240, 240);
            myTableStyle.BackColor = Color.White;
            myTableStyle.ColumnHeadersVisible = true;
            myTableStyle.DataGrid = gv;
            myTableStyle.ForeColor = gv.ForeColor;
            myTableStyle.GridLineColor = Color.FromArgb(231, 231, 234);
            myTableStyle.HeaderBackColor = Color.Gray;
            myTableStyle.HeaderForeColor = Color.FromArgb(255, 255, 255);
            // Equals the table name set in GetTableStructure, so the grid applies this style.
            myTableStyle.MappingName = gv.dataView.Table.TableName;
            myTableStyle.RowHeadersVisible = false;
            myTableStyle.RowHeaderWidth = 0;
            myTableStyle.SelectionBackColor = Color.FromArgb(12, 7, 169);
            myTableStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);
            gv.TableStyles.Add(myTableStyle); 
        }

        /// <summary>
        /// Filtrowanie wierszy
        /// </summary>
        private void DoFilter()
        {
            string strFilter;
            int n = 0;

            // Filtr
            strFilter = "(w_Id <> -1)";
            // The filter starts from a base term so every condition below is appended with AND;
            // without the dialog only the group and feature lists apply.
            if (myFilter != null)
            {
                // Symbol and name match anywhere in the text after trimming; EscapeLikeValue keeps
                // typed wildcards and quotes literal.
                if (myFilter.txtSymbol.Text.Trim().Length > 0)
                    strFilter += " AND (w_Symbol LIKE '%" + EscapeLikeValue(myFilter.txtSymbol.Text.Trim()) + "%')";
                if (myFilter.txtNazwa.Text.Trim().Length > 0)
                    strFilter += " AND (w_Nazwa LIKE '%" + EscapeLikeValue(myFilter.txtNazwa.Text.Trim()) + "%')";
                // No choice or "wszystkie" at index 0 adds no condition. Index 1 ("tak") filters
                // for 1 and index 2 ("nie") for 0.
                if (myFilter.cmbSklepInternet.SelectedIndex > 0)
                    strFilter += " AND (w_SklepInternet = " +
                        (myFilter.cmbSklepInternet.SelectedIndex == 1 ? "1" : "0") + ")";
                if (myFilter.cmbSerwisAukcyjny.SelectedIndex > 0)
                    strFilter += " AND (w_SerwisAukcyjny = " +
                        (myFilter.cmbSerwisAukcyjny.SelectedIndex == 1 ? "1" : "0") + ")";
                if (myFilter.cmbSprzedazMobilna.SelectedIndex > 0)
                    strFilter += " AND (w_SprzedazMobilna = " +
                        (myFilter.cmbSprzedazMobilna.SelectedIndex == 1 ? "1" : "0") + ")";
            }

            n = 0;
            // Group value 0 adds nothing, a positive id filters that group, and -1 filters
            // products whose group was stored as 0.
            if (tcmbGrupa.Items.Count > 0)
                Int32.TryParse(((ComboItem)tcmbGrupa.Items[tcmbGrupa.SelectedIndex]).Value.ToString(), out n);
            if (n > 0)
                strFilter += " AND (w_IdGrupy = " + n.ToString() + ")";
            else if(n == -1)
                strFilter += " AND (w_IdGrupy = 0)";

            n = 0;
            // Feature id 5 gives LIKE '%<5>%', which matches <5> but not <15> thanks to the
            // brackets; -1 matches only an empty marker string, products without features.
            if (tcmbCecha.Items.Count > 0)
                Int32.TryParse(((ComboItem)tcmbCecha.Items[tcmbCecha.SelectedIndex]).Value.ToString(), out n);
            if (n > 0)
                strFilter += " AND (w_IdCechy LIKE '%<" + n.ToString() + ">%')";
            else if (n == -1)
                strFilter += " AND (w_IdCechy LIKE '')";

            // Only the view changes; the table is untouched, so ticks on hidden rows stay as they
            // were.
            myResultGrid.dataView.RowFilter = strFilter;
        }

        /// <summary>
        /// Przygotowanie tekstu do użycia we wzorcu LIKE filtra
        /// </summary>
        /// <param name="value">Tekst wpisany przez użytkownika</param>
        /// <returns>Tekst z zabezpieczonymi znakami specjalnymi</returns>
        private static string EscapeLikeValue(string value)
        {
            // Brackets make [, ], * and % match themselves in a DataView LIKE pattern, and a quote
            // is doubled because the pattern sits inside quotes: 50% becomes 50[%], it's becomes
            // it''s.
            StringBuilder sb = new StringBuilder(value.Length);

            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Zwraca wymiary kolumny nazwy po nazwie
        /// </summary>
        /// <param name="name">Nazwa kolumny</param>
        /// <returns>Wymiary</returns>
        private Rectangle GetColumnBounds(string name)
        {
            // Sums the widths of the styles before the named column: with widths 20, 110 and 170,
            // w_Nazwa gives left 130 and width 170. An unknown name gives the total of all widths
            // and width 0.
            int left = 0, width = 0;

            // Odszukanie po nazwie pola
            foreach (DataGridColumnStyle dgStyle in myResultGrid.TableStyles[0].GridColumnStyles)
            {
                if (dgStyle.MappingName == name)
                {
                    width = dgStyle.Width;
                    break;
                }
                left += dgStyle.Width;
            }
            return new Rectangle(left, 0, width, 0);
        }

        /// <summary>
        /// Zmiana sortowania listy
        /// </summary>
        /// <param name="sender">Selektor typu sortowania</param>
        /// <param name="arg">Argumenty zdarzenia</param>
        private void SortList(object sender, EventArgs arg)
        {
            string colName;

            // The direction items change only SortAscent; any other sender is treated as one of
            // the column items.
            if (sender.Equals(mnRosnaco))
            {
                mnRosnaco.Checked = true;
                mnMalejaco.Checked = false;
                myResultGrid.SortAscent = true;
            }
            else if (sender.Equals(mnMalejaco))
            {
                mnRosnaco.Checked = false;
                mnMalejaco.Checked = true;
                myResultGrid.SortAscent = false;
            }
            else
            {
                int n = 0;
                int ColNumb = 0;

                // Text such as "&1 Symbol" loses its first three characters, the access-key sign,
                // digit and space, leaving Symbol to compare with the header.
                colName = ((ToolStripMenuItem)sender).Text;
                colName = colName.Substring(3, colName.Length - 3).Trim();
                // Columns are numbered from 1, skipping the header-less checkbox column, so Symbol
                // is 1 and Sprzedaż mobilna 5, equal to menu index + 1; no match leaves 0.
                foreach (DataGridColumnStyle dgStyle in myResultGrid.TableStyles[0].GridColumnStyles)
                {
                    if (dgStyle.HeaderText.Length == 0)
                        continue;

                    n++;
                    if (dgStyle.HeaderText == colName)
                    {
                        ((ToolStripMenuItem)sender).Checked = true;
                        ColNumb = n;
                    }
                }
                myResultGrid.SortedColumn = ColNumb;
            }
            // Runs for both kinds of item, applying the current column and direction together.
            myResultGrid.MakeSort();
        }

        /// <summary>
        /// Zmiana indeksu sortowania listy
        /// </summary>
        /// <param name="sender">Ograniczenia zakresu</param>
        /// <param name="arg">Argumenty zdarzenia</param>
        private void SortChanged(object sender, EventArgs arg)
        {
            // Checks only the item at SortedColumn - 1, the reverse of SortList's numbering, and
            // unchecks the others.
            for (int n = 0; n < mnUporzadkuj.DropDownItems.Count; n++)
            {
                if (n == myResultGrid.SortedColumn - 1)
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[n]).Checked = true;
                else ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[n]).Checked = false;
            }
            // The direction items mirror SortAscent.
            if (myResultGrid.SortAscent)
            {
                mnRosnaco.Checked = true;
                mnMalejaco.Checked = false;
            }
            else
            {
                mnRosnaco.Checked = false;
                mnMalejaco.Checked = true;
            }
        }

        /// <summary>
        /// Zmiana wartości wskaźnika zaznaczenia wiersza
        /// </summary>
        /// <param name="A_bHitTest">Typ modyfikacji wartości</param>
        /// <param name="A_x">Pozycja x kursora myszy w kolumnie</param>
        /// <param name="A_y">Pozycja y kursora myszy w wierszu</param> 
        private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
        {
            // With hit testing, the toggle needs a click on a cell in column 0, the checkbox; the
            // keyboard path needs only a current row.
            if (A_bHitTest)
            {
                if (myResultGrid.HitTest(A_x, A_y).Type != DataGrid.HitTestType.Cell)
                    return;
                // Count 0 means an empty grid, leaving no row to toggle.
                if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.ColumnNumber != 0)
                    return;
            }
            else
                if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0)
                    return;

            // Compared as text, so 1 turns into 0 and anything else, including a null, turns into
            // 1.
            if (myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
                myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
            else
                myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;

            // Odświeżenie danych w DataGrid
            myResultGrid.Invalidate();
        }

        /// <summary>
        /// Zapis parametrów do rejestru
        /// </summary>
        private void WriteToRegistry()
        {
            Microsoft.Win32.RegistryKey cuKey = null;
            string strKeyName = DataInterface.AppRegistryPath + "\\Towary";

            // A minimized window saves nothing about its bounds, so the next start uses the last
            // saved state and bounds.
            if (WindowState != FormWindowState.Minimized)
            {
                // Początek
                cuKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strKeyName, true);
                // Opened writable; the key is created when missing.
                if (cuKey == null)
                    cuKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strKeyName);
                if (cuKey != null)
                {
                    // Położenie
                    cuKey.SetValue("State", (int)this.WindowState);

                    // Rozmiar
                    if (this.WindowState == FormWindowState.Normal)
                    {
                        // Position and size are saved only in the normal state, so a maximized
                        // window keeps its last normal bounds for the next start.
                        cuKey.SetValue("X", this.Left);
                        cuKey.SetValue("Y", this.Top);
                        cuKey.SetValue("Width", this.Width);
                        cuKey.SetValue("Height", this.Height);
                    }
                    cuKey.Close();
                }
            }

            // Końcowy zestaw wyboru           
            cuKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strKeyName, true);
            // The row height is saved even when the window is minimized.
            if (cuKey == null)
                cuKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(strKeyName);
            if (cuKey != null)              
            {
                cuKey.SetValue("RowHeight", myResultGrid.RowHeight);  
                cuKey.Close();
            }
        }
    }
}
