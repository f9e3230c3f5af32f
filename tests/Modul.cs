/*
 * Test helpers that drive the frmMain window of ParametryTowarow against the sample PostgreSQL
 * database. Private fields and methods are reached by reflection. Otworz builds and shows the form
 * with a replacement Load setup. The other helpers read the grid, choose combo items, answer modal
 * dialogs and click cells through xdotool. Czekaj pumps the message loop so the form can react
 * between steps.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ParametryTowarow;
using Sirius;

namespace ParametryTowarow.Tests
{
    /// <summary>
    /// Baza przykładowa, moduł za kontrolą NIP i odpowiedzi na okna modalne
    /// </summary>
    static class Modul
    {
        /// <summary>
        /// Połączenie programu głównego z bazą przykładową
        /// </summary>
        public const string Polaczenie = "Provider=MSDASQL;Driver={PostgreSQL Unicode};Server=localhost;" +
            "Port=5432;Database=firma;Uid=sirius;Pwd=sirius";

        /// <summary>
        /// Instance members, public or not; a private field declared only in a base class is not
        /// found this way.
        /// </summary>
        const BindingFlags Flagi = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Wczytanie przykładowych wierszy od nowa
        /// </summary>
        public static void OdtworzBaze()
        {
            // The script is read from baza.sql next to the test assembly and is sent as a single
            // command.
            Wykonaj(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Modul).Assembly.Location), "baza.sql")));
        }

        /// <summary>
        /// Polecenie SQL na bazie przykładowej, z parametrami w miejscu znaków ?
        /// </summary>
        public static object Wykonaj(string sql, params object[] parametry)
        {
            // The same string also serves ADODB in Otworz, and its Provider part is removed here
            // so that OdbcConnection gets only the driver keys.
            using (OdbcConnection con = new OdbcConnection(Polaczenie.Replace("Provider=MSDASQL;", "")))
            using (OdbcCommand cmd = new OdbcCommand(sql, con))
            {
                con.Open();
                // ODBC parameters are positional, so the order of parametry must match the order
                // of the ? marks, and the "?" name is ignored.
                foreach (object parametr in parametry)
                    cmd.Parameters.AddWithValue("?", parametr);
                // Returns the first column of the first row, or null when the statement returns no
                // rows.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// frmMain utworzony jak przez program główny i przygotowany tak, jak robi to FrmMainLoad
        /// po kontroli NIP (kontrola odrzuca każdą firmę)
        /// </summary>
        public static frmMain Otworz()
        {
            frmMain form = new frmMain(new ADODB.Connection { ConnectionString = Polaczenie });

            // A delegate built from the same target and method name equals the one the form
            // registered, so -= removes FrmMainLoad and the NIP check with it.
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FrmMainLoad");
            form.Load += delegate
            {
                // Opened here because this replacement handler is the first code that uses the
                // connection.
                Wywolaj(Pole(form, "m_Connection"), "Open");
                GridView grid = Siatka(form);
                grid.DataSource = Wywolaj(form, "GetTableStructure");
                Wywolaj(form, "FormatGrid", grid);
                form.ActiveControl = grid;
                grid.SortChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "SortChanged");
                Wywolaj(form, "SortList", Menu(form, "mnUporzadkuj").DropDownItems[0], null);
                Wypelnij(form, "tcmbGrupa", "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa");
                Wypelnij(form, "tcmbCecha", "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw ORDER BY ctw_Nazwa");
                Combo(form, "tcmbParametr").Items.AddRange(new object[] {
                    "sklepu internetowego", "serwisu aukcyjnego", "sprzedaży mobilnej" });
                Combo(form, "tcmbOperacja").Items.AddRange(new object[] { "dodania pozycji do", "usunięcia pozycji z" });
                // The flag is true only while the group and feature combos are set to their first
                // item; it is cleared before GetData loads the data once.
                Ustaw(form, "m_bLoadForm", true);
                Combo(form, "tcmbGrupa").SelectedIndex = 0;
                Combo(form, "tcmbCecha").SelectedIndex = 0;
                Ustaw(form, "m_bLoadForm", false);
                Wywolaj(form, "GetData");
                Combo(form, "tcmbOperacja").SelectedIndex = 0;
                Combo(form, "tcmbParametr").SelectedIndex = 0;
                Wywolaj(form, "DoFilter");
            };
            form.Show();
            // Lets Load and the first painting finish before the test goes on.
            Czekaj(300);
            return form;
        }

        static void Wypelnij(frmMain form, string combo, string sql)
        {
            ToolStripComboBox cmb = Combo(form, combo);
            // GetDataView is called statically by reflection, with the result columns renamed to
            // id and nazwa. The cast to int below requires an integer id column.
            DataView dv = (DataView)typeof(DataInterface).GetMethod("GetDataView").Invoke(null,
                new object[] { Pole(form, "m_Connection"), sql, new[] { "id", "nazwa" } });

            // These two entries always come first, so SelectedIndex 0 in Otworz selects ">
            // wszystkie <" with id 0.
            cmb.Items.Add(new ComboItem("> wszystkie <", 0));
            cmb.Items.Add(new ComboItem("> brak <", -1));
            foreach (DataRowView row in dv)
                cmb.Items.Add(new ComboItem(row["nazwa"].ToString(), (int)row["id"]));
        }

        public static object Pole(object o, string nazwa)
        {
            // A wrong name makes GetField return null, so the call fails with
            // NullReferenceException.
            return o.GetType().GetField(nazwa, Flagi).GetValue(o);
        }

        public static void Ustaw(object o, string nazwa, object wartosc)
        {
            o.GetType().GetField(nazwa, Flagi).SetValue(o, wartosc);
        }

        public static object Wywolaj(object o, string nazwa, params object[] argumenty)
        {
            // GetMethod throws AmbiguousMatchException when the name is overloaded.
            return o.GetType().GetMethod(nazwa, Flagi).Invoke(o, argumenty);
        }

        public static GridView Siatka(frmMain form)
        {
            return (GridView)Pole(form, "myResultGrid");
        }

        public static ToolStripMenuItem Menu(frmMain form, string nazwa)
        {
            return (ToolStripMenuItem)Pole(form, nazwa);
        }

        public static ToolStripComboBox Combo(frmMain form, string nazwa)
        {
            return (ToolStripComboBox)Pole(form, nazwa);
        }

        /// <summary>
        /// Wybór pozycji listy wyboru po tekście
        /// </summary>
        public static void Wybierz(frmMain form, string combo, string tekst)
        {
            // If the text is not found, FindStringExact gives -1, which clears the selection.
            Combo(form, combo).SelectedIndex = Combo(form, combo).FindStringExact(tekst);
        }

        /// <summary>
        /// Wartości pola w wierszach widocznych na liście
        /// </summary>
        public static string[] Kolumna(frmMain form, string pole)
        {
            // Only rows that pass the current filter are returned, in the view's sort order.
            return Siatka(form).dataView.Cast<DataRowView>().Select(r => r[pole].ToString()).ToArray();
        }

        public static string[] Symbole(frmMain form)
        {
            return Kolumna(form, "w_Symbol");
        }

        /// <summary>
        /// Symbole zaznaczonych wierszy całej tabeli, także ukrytych filtrem
        /// </summary>
        public static string[] Zaznaczone(frmMain form)
        {
            // Ordinal sorting makes the result independent of grid order and culture, so it can be
            // compared with a fixed array.
            return Siatka(form).dataView.Table.Rows.Cast<DataRow>().Where(r => r["w_IsSelect"].ToString() == "1")
                .Select(r => r["w_Symbol"].ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Wykonanie akcji z odpowiedzią na pierwsze okno modalne, które otworzy
        /// </summary>
        /// <returns>Tekst komunikatu lub tytuł okna; null, gdy okna nie było</returns>
        public static string Odpowiedz(Action akcja, Action<Form> odpowiedz)
        {
            string tekst = null;
            // This WinForms timer ticks on the UI thread inside the nested loop of a modal dialog,
            // so it still runs while akcja is blocked in ShowDialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };

            timer.Tick += delegate
            {
                // The first modal form is taken. Ticks before any dialog appears do nothing.
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (okno == null)
                    return;
                timer.Stop();
                // When the dialog type has a field named msgbox_text, its value is returned;
                // otherwise the window title is.
                FieldInfo pole = okno.GetType().GetField("msgbox_text", Flagi);
                tekst = pole != null ? (string)pole.GetValue(okno) : okno.Text;
                odpowiedz(okno);
            };
            timer.Start();
            akcja();
            // The timer is stopped even if no dialog appeared, and then tekst is still null.
            timer.Stop();
            return tekst;
        }

        public static string Komunikat(Action akcja)
        {
            return Odpowiedz(akcja, okno => okno.Close());
        }

        /// <summary>
        /// Kliknięcie myszą (xdotool) w kolumnę zaznaczenia wiersza
        /// </summary>
        public static void Kliknij(GridView grid, int wiersz, bool shift)
        {
            Rectangle r = grid.GetCellBounds(wiersz, 0);
            // Centre of the cell in row wiersz, column 0, in screen coordinates; for example
            // bounds X=10, Width=40 give x=30.
            Point p = grid.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            string klik = "mousemove " + p.X + " " + p.Y + " mousedown 1 sleep 0.2 mouseup 1";
            // With shift, the key is held from before the move until after the button is released.
            Process xdotool = Process.Start("xdotool", shift ? "keydown shift " + klik + " sleep 0.2 keyup shift" : klik);

            // The events come while the module runs, as a user's press and release would.
            while (!xdotool.HasExited)
                Czekaj(20);
            Czekaj(300);
        }

        public static void Czekaj(int ms)
        {
            // Runs ms/20 rounds, so Czekaj(300) gives 15 rounds of about 20 ms, and any value
            // below 20 neither waits nor pumps.
            for (int i = 0; i < ms / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
