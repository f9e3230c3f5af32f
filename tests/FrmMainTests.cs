/*
 * Runs frmMain end to end under xUnit. Before each test, the constructor calls OdtworzBaze and
 * deletes the module's registry branch; after each test, Dispose closes every open form. Tests
 * drive the form through its menus, combos, clicks and private members reached by name. They then
 * check the grid's rows and ticks, the messages shown, values read back from the database and the
 * entries written to the registry.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ParametryTowarow;
using Sirius;
using Xunit;
using static ParametryTowarow.Tests.Modul;

namespace ParametryTowarow.Tests
{
    public class FrmMainTests : IDisposable
    {
        /// <summary>
        /// Every row the list shows with no filter, in its default order by symbol. "SRB-*2" holds
        /// a LIKE wildcard, which the filter tests match as plain text.
        /// </summary>
        static readonly string[] Wszystkie = { "DLK-10", "KLW-05", "MLT-01", "SRB-*2", "ZSZ-07" };

        public FrmMainTests()
        {
            OdtworzBaze();
            // With false, a branch that does not exist raises no error. Column widths, row height
            // and window layout saved by an earlier test then cannot change this one.
            Registry.CurrentUser.DeleteSubKeyTree(DataInterface.AppRegistryPath, false);
        }

        public void Dispose()
        {
            // The forms are copied to a list first, because closing one removes it from OpenForms
            // while the loop is still reading it.
            foreach (Form okno in Application.OpenForms.Cast<Form>().ToList())
                okno.Close();
        }

        [Fact]
        public void Start_KontrolaNipOdrzucaFirme()
        {
            frmMain form = new frmMain(new ADODB.Connection { ConnectionString = Polaczenie });

            // The company's number is rejected, so the form shows this message and disposes itself
            // instead of opening.
            Assert.Equal("Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP 123-456-78-90.",
                Komunikat(form.Show));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Start_BazaNieosiagalna_Blad()
        {
            // Swapping the port makes the connection fail to open, which must end in the general
            // error message.
            frmMain form = new frmMain(new ADODB.Connection { ConnectionString = Polaczenie.Replace("5432", "1") });

            Assert.StartsWith("Wystąpił błąd.\n", Komunikat(form.Show));
            Assert.True(form.Visible == false && form.IsDisposed);
        }

        // Blocked and deleted products are left out.
        [Fact]
        public void Lista_AktywneTowaryWgSymbolu()
        {
            frmMain form = Otworz();
            GridView grid = Siatka(form);

            // The first, header-less column is the tick column, which sort numbering skips. The
            // fourth column, w_SklepInternet, draws an image per value.
            Assert.Equal(new[] { "", "Symbol", "Nazwa", "Sklep internetowy", "Serwis aukcyjny", "Sprzedaż mobilna" },
                grid.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(s => s.HeaderText));
            Assert.IsType<DataGridBoolColumn>(grid.TableStyles[0].GridColumnStyles[0]);
            Assert.IsType<ImageColumn>(grid.TableStyles[0].GridColumnStyles[3]);
            Assert.Equal(Wszystkie, Symbole(form));
            Assert.Equal("Zszywacz O'Brien", Kolumna(form, "w_Nazwa")[4]);
            Assert.Equal(new[] { "1", "0", "1", "0", "0" }, Kolumna(form, "w_SklepInternet"));
            Assert.Equal(new[] { "2", "3", "1", "1", "0" }, Kolumna(form, "w_IdGrupy"));
            // Each feature id sits in angle brackets, so a test for <5> cannot match <15>.
            Assert.Equal(new[] { "<5>", "<15>", "<3> <15>", "<3>", "" }, Kolumna(form, "w_IdCechy"));
            // The progress bar's maximum matches the five rows read, and the wait panel is hidden
            // once loading ends.
            Assert.Equal(5, ((ProgressBar)Pole(form, "myProgressBar")).Maximum);
            Assert.False(((Panel)Pole(form, "panelWait")).Visible);
        }

        [Fact]
        public void GrupaICecha_ZawezajaListe()
        {
            frmMain form = Otworz();

            // Group and feature conditions combine: Narzędzia leaves MLT-01 and SRB-*2, and
            // Wyprzedaż then keeps only MLT-01.
            Wybierz(form, "tcmbGrupa", "Narzędzia");
            Assert.Equal(new[] { "MLT-01", "SRB-*2" }, Symbole(form));
            Wybierz(form, "tcmbCecha", "Wyprzedaż");
            Assert.Equal(new[] { "MLT-01" }, Symbole(form));
            Wybierz(form, "tcmbGrupa", "> wszystkie <");
            Wybierz(form, "tcmbCecha", "> wszystkie <");
            Assert.Equal(Wszystkie, Symbole(form));

            // A change that keeps the number of rows is drawn too.
            Wybierz(form, "tcmbCecha", "> brak <");
            Assert.Equal(new[] { "ZSZ-07" }, Symbole(form));
            Czekaj(200);
            bool narysowana = false;
            // The flag is hooked after the earlier changes, so only the switch from one row
            // (ZSZ-07) to one row (DLK-10) can set it. Mono would not redraw such a change by
            // itself.
            Siatka(form).Invalidated += delegate { narysowana = true; };
            Wybierz(form, "tcmbCecha", "Nowość");
            Czekaj(200);
            Assert.Equal(new[] { "DLK-10" }, Symbole(form));
            Assert.True(narysowana);

            // From an empty list to rows: the grid holds them, and a click still ticks its row.
            Wybierz(form, "tcmbGrupa", "Narzędzia");
            Assert.Empty(Symbole(form));
            Wybierz(form, "tcmbGrupa", "> wszystkie <");
            Czekaj(200);
            Assert.Equal(new[] { "DLK-10" }, Symbole(form));
            // The grid holds the row it shows. The click on row 2 (MLT-01) proves the grid still
            // moves its current cell afterwards.
            Assert.Equal(1, Siatka(form).VisibleRowCount);
            Wybierz(form, "tcmbCecha", "> wszystkie <");
            Kliknij(Siatka(form), 2, false);
            Assert.Equal(new[] { "MLT-01" }, Zaznaczone(form));
        }

        [Fact]
        public void Filtr_DialogOkIAnuluj()
        {
            frmMain form = Otworz();

            // Everything is ticked first, so the empty tick list afterwards shows that applying a
            // filter clears the ticks.
            Menu(form, "mnZaznaczWszystkie").PerformClick();
            Odpowiedz(() => Menu(form, "mnFilter").PerformClick(), okno =>
            {
                frmFilter filtr = (frmFilter)okno;
                filtr.txtSymbol.Text = "L";
                // Index 1 keeps rows whose flag is 1. Of the symbols holding "L" (DLK-10, KLW-05,
                // MLT-01), KLW-05 has 0 and drops out.
                filtr.cmbSklepInternet.SelectedIndex = 1;
                filtr.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "DLK-10", "MLT-01" }, Symbole(form));
            Assert.Empty(Zaznaczone(form));
            Assert.True(Menu(form, "mnFilter").Checked);

            // Cancelling the dialog drops the filter, leaving all rows and the remove-filter item
            // checked.
            Odpowiedz(() => Menu(form, "mnFilter").PerformClick(), okno => okno.DialogResult = DialogResult.Cancel);
            Assert.Equal(Wszystkie, Symbole(form));
            Assert.True(Menu(form, "mnDeleteFilter").Checked);
        }

        [Fact]
        public void UsunFiltr_WszystkieWierszeIPustyDialog()
        {
            frmMain form = Otworz();
            string symbol = null;

            Odpowiedz(() => Menu(form, "mnFilter").PerformClick(), okno =>
            {
                ((frmFilter)okno).txtSymbol.Text = "0";
                okno.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "DLK-10", "KLW-05", "MLT-01", "ZSZ-07" }, Symbole(form));
            Menu(form, "mnZaznaczWszystkie").PerformClick();

            // Removing the filter brings back all rows, clears the ticks and empties the dialog's
            // symbol field, as the next dialog shows.
            Menu(form, "mnDeleteFilter").PerformClick();
            Assert.Equal(Wszystkie, Symbole(form));
            Assert.Empty(Zaznaczone(form));
            Odpowiedz(() => Menu(form, "mnFilter").PerformClick(), okno =>
            {
                symbol = ((frmFilter)okno).txtSymbol.Text;
                okno.DialogResult = DialogResult.Cancel;
            });
            Assert.Equal("", symbol);
        }

        // The rules of DoFilter: LIKE-escaped text, channel choices, "> brak <", <5> not in <15>
        [Fact]
        public void Filtr_Warunki()
        {
            frmMain form = Otworz();
            frmFilter filtr = new frmFilter();
            Func<string[]> lista = () => { Wywolaj(form, "DoFilter"); return Symbole(form); };

            // The filter dialog is set directly, so DoFilter runs on its fields with no dialog
            // shown.
            Ustaw(form, "myFilter", filtr);
            // Each of these texts holds a character that a LIKE pattern or a quoted string treats
            // specially. Each must match as plain text: "*" matches only SRB-*2.
            filtr.txtSymbol.Text = "*";
            Assert.Equal(new[] { "SRB-*2" }, lista());
            filtr.txtSymbol.Text = "";
            filtr.txtNazwa.Text = "50%";
            Assert.Equal(new[] { "DLK-10" }, lista());
            filtr.txtNazwa.Text = "[USB]";
            Assert.Equal(new[] { "KLW-05" }, lista());
            filtr.txtNazwa.Text = "O'Brien";
            Assert.Equal(new[] { "ZSZ-07" }, lista());
            filtr.txtNazwa.Text = "";

            // Index 0 sets no condition, 1 keeps flag 1, 2 keeps flag 0. Shop 0 gives KLW-05,
            // SRB-*2 and ZSZ-07; adding auction 1 leaves SRB-*2.
            filtr.cmbSklepInternet.SelectedIndex = 0;
            filtr.cmbSerwisAukcyjny.SelectedIndex = 0;
            filtr.cmbSprzedazMobilna.SelectedIndex = 0;
            Assert.Equal(Wszystkie, lista());
            filtr.cmbSklepInternet.SelectedIndex = 2;
            Assert.Equal(new[] { "KLW-05", "SRB-*2", "ZSZ-07" }, lista());
            filtr.cmbSerwisAukcyjny.SelectedIndex = 1;
            Assert.Equal(new[] { "SRB-*2" }, lista());
            filtr.cmbSerwisAukcyjny.SelectedIndex = 0;
            filtr.cmbSprzedazMobilna.SelectedIndex = 1;
            Assert.Equal(new[] { "KLW-05" }, lista());
            filtr.cmbSklepInternet.SelectedIndex = 0;
            filtr.cmbSprzedazMobilna.SelectedIndex = 0;

            // "> brak <" keeps rows with no group (ZSZ-07 has group 0) or with no feature
            // (ZSZ-07's empty list).
            Wybierz(form, "tcmbGrupa", "> brak <");
            Assert.Equal(new[] { "ZSZ-07" }, Symbole(form));
            Wybierz(form, "tcmbGrupa", "> wszystkie <");
            Wybierz(form, "tcmbCecha", "> brak <");
            Assert.Equal(new[] { "ZSZ-07" }, Symbole(form));
            // Only DLK-10 holds <5>. KLW-05 and MLT-01 hold <15>, so this shows the bracket
            // delimiters at work.
            Wybierz(form, "tcmbCecha", "Nowość");
            Assert.Equal(new[] { "DLK-10" }, Symbole(form));
        }

        // Also checks the sort column numbering.
        [Fact]
        public void Sortowanie_WgMenu()
        {
            frmMain form = Otworz();
            GridView grid = Siatka(form);
            // Menu item n sorts by header column n+1, the tick column not counted; pola lists the
            // field behind each item.
            ToolStripItemCollection kolumny = Menu(form, "mnUporzadkuj").DropDownItems;
            string[] pola = { "w_Symbol", "w_Nazwa", "w_SklepInternet", "w_SerwisAukcyjny", "w_SprzedazMobilna" };

            Assert.Equal("w_Symbol ASC", grid.dataView.Sort);
            for (int n = 0; n < pola.Length; n++)
                foreach (string kierunek in new[] { "mnMalejaco", "mnRosnaco" })
                {
                    kolumny[n].PerformClick();
                    Menu(form, kierunek).PerformClick();
                    bool rosnaco = kierunek == "mnRosnaco";
                    Assert.Equal(pola[n] + (rosnaco ? " ASC" : " DESC"), grid.dataView.Sort);
                    object[] wartosci = grid.dataView.Cast<System.Data.DataRowView>().Select(r => r[pola[n]]).ToArray();
                    // Checks that the rows really come in the order the Sort text names, not only
                    // that the text is set.
                    Assert.Equal(rosnaco ? wartosci.OrderBy(w => w) : wartosci.OrderByDescending(w => w), wartosci);
                    Assert.Equal(Enumerable.Range(0, 5).Select(i => i == n),
                        kolumny.Cast<ToolStripMenuItem>().Select(m => m.Checked));
                    Assert.True(rosnaco == Menu(form, "mnRosnaco").Checked && rosnaco != Menu(form, "mnMalejaco").Checked);
                }
        }

        [Fact]
        public void Zaznaczanie_KlikShiftSpacjaIWszystkie()
        {
            frmMain form = Otworz();
            GridView grid = Siatka(form);

            // A click ticks DLK-10 and a shift-click on row 3 ticks rows 0 to 3. Space then
            // toggles the current row, unticking SRB-*2.
            Kliknij(grid, 0, false);
            Assert.Equal(new[] { "DLK-10" }, Zaznaczone(form));
            Kliknij(grid, 3, true);
            Assert.Equal(new[] { "DLK-10", "KLW-05", "MLT-01", "SRB-*2" }, Zaznaczone(form));
            Wywolaj(form, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
            Assert.Equal(new[] { "DLK-10", "KLW-05", "MLT-01" }, Zaznaczone(form));

            Wybierz(form, "tcmbGrupa", "Narzędzia");
            // Tick-all touches only the rows shown, here the two in Narzędzia.
            Menu(form, "mnZaznaczWszystkie").PerformClick();
            Assert.Equal(new[] { "MLT-01", "SRB-*2" }, Zaznaczone(form));
            Menu(form, "mnOdznaczWszystkie").PerformClick();
            Assert.Empty(Zaznaczone(form));
        }

        // Only the ticked rows that the list shows.
        [Fact]
        public void Wykonaj_UstawiaFlageZaznaczonym()
        {
            frmMain form = Otworz();
            GridView grid = Siatka(form);

            // ZSZ-07 is ticked but then hidden by the group filter; row 0 of the filtered list is
            // MLT-01.
            grid.dataView[4]["w_IsSelect"] = 1;
            Wybierz(form, "tcmbGrupa", "Narzędzia");
            grid.dataView[0]["w_IsSelect"] = 1;
            Combo(form, "tcmbParametr").SelectedIndex = 1;

            Assert.Equal("Operacja wykonana poprawnie.", Komunikat(() => Menu(form, "mnWykonaj").PerformClick()));
            // Only MLT-01 changes. ZSZ-07 keeps 0 despite its tick, because the list no longer
            // shows it.
            Assert.Equal(new object[] { 1, 0, 1, 1, 0 }, Wszystkie.Select(s =>
                Wykonaj("SELECT tw_SerwisAukcyjny FROM tw__Towar WHERE tw_Symbol = ?", s)));
            Assert.Equal(new[] { "1", "1" }, Kolumna(form, "w_SerwisAukcyjny"));
            Assert.Empty(Zaznaczone(form));

            // With operation index 1, the same tick sets MLT-01 back to 0.
            Combo(form, "tcmbOperacja").SelectedIndex = 1;
            grid.dataView[0]["w_IsSelect"] = 1;
            Komunikat(() => Menu(form, "mnWykonaj").PerformClick());
            Assert.Equal(0, Wykonaj("SELECT tw_SerwisAukcyjny FROM tw__Towar WHERE tw_Symbol = ?", "MLT-01"));
        }

        // A database error rolls back every row; nothing ticked does nothing.
        [Fact]
        public void Wykonaj_BladWycofujeWszystko()
        {
            // NOT VALID leaves existing rows unchecked, so only rows the test updates can break
            // the constraint.
            Wykonaj("ALTER TABLE tw__Towar ADD CONSTRAINT blokada " +
                "CHECK (tw_SklepInternet = 0 OR tw_SerwisAukcyjny = 0) NOT VALID");
            frmMain form = Otworz();
            GridView grid = Siatka(form);

            Combo(form, "tcmbParametr").SelectedIndex = 1;
            // With nothing ticked, no message is shown.
            Assert.Null(Komunikat(() => Menu(form, "mnWykonaj").PerformClick()));

            grid.dataView[1]["w_IsSelect"] = 1;
            grid.dataView[2]["w_IsSelect"] = 1;
            // MLT-01 has its shop flag set, so its update fails. KLW-05, which passes, is still 0,
            // so the whole batch was rolled back.
            Assert.StartsWith("Wystąpił błąd: ", Komunikat(() => Menu(form, "mnWykonaj").PerformClick()));
            Assert.Equal(0, Wykonaj("SELECT tw_SerwisAukcyjny FROM tw__Towar WHERE tw_Symbol = ?", "KLW-05"));
            Assert.Empty(Zaznaczone(form));
        }

        [Fact]
        public void Odswiez_DaneFiltrISortowanie()
        {
            frmMain form = Otworz();

            // Sorting by name with a group filter; the row is then added straight to the database.
            Menu(form, "mnNazwa").PerformClick();
            Wybierz(form, "tcmbGrupa", "Narzędzia");
            Wykonaj("INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_IdGrupa) VALUES (?, ?, ?, ?)",
                8, "AAA-08", "Nóż", 1);

            Menu(form, "mnOdswiez").PerformClick();
            // Refresh reloads the rows but keeps both the group filter and the name order. "Nóż"
            // falls between the other two names, and SortedColumn 2 is Nazwa.
            Assert.Equal(new[] { "MLT-01", "AAA-08", "SRB-*2" }, Symbole(form));
            Assert.Equal(2, Siatka(form).SortedColumn);
            Assert.True(Menu(form, "mnNazwa").Checked && !Menu(form, "mnSymbol").Checked);
        }

        [Fact]
        public void Uklad_SzerokosciWysokoscWierszyIPanel()
        {
            RegistryKey klucz = Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + "\\Towary");
            // Widths are stored under header text. These values must show up as the name column's
            // width and the row height.
            klucz.SetValue("Nazwa", 250);
            klucz.SetValue("RowHeight", 30);
            frmMain form = Otworz();
            GridView grid = Siatka(form);
            Panel panel = (Panel)Pole(form, "panelWait");

            Assert.Equal(250, grid.TableStyles[0].GridColumnStyles["w_Nazwa"].Width);
            Assert.Equal(30, grid.GetCellBounds(0, 1).Height);
            // Changing a width writes it under "Symbol" through GridView's WidthChanged handler.
            grid.TableStyles[0].GridColumnStyles["w_Symbol"].Width = 150;
            Assert.Equal(150, Registry.CurrentUser.OpenSubKey(DataInterface.AppRegistryPath + "\\Towary").GetValue("Symbol"));

            form.Size = new Size(900, 600);
            // After a resize, the wait panel is centred over the grid.
            Wywolaj(form, "FrmMainResizeEnd", form, EventArgs.Empty);
            Assert.Equal(grid.Top + (grid.Height - panel.Height) / 2, panel.Top);
            Assert.Equal(grid.Left + (grid.Width - panel.Width) / 2, panel.Left);
        }

        // The layout is saved on close.
        [Fact]
        public void Zakoncz_ZamykaPolaczenieIZapisujeUklad()
        {
            frmMain form = Otworz();
            // The connection is read before closing, so its state can be checked after the form is
            // disposed.
            object polaczenie = Pole(form, "m_Connection");
            Rectangle okno = form.Bounds;

            Menu(form, "mnZakoncz").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("Closed", polaczenie.GetType().GetProperty("State").GetValue(polaczenie).ToString());
            RegistryKey klucz = Registry.CurrentUser.OpenSubKey(DataInterface.AppRegistryPath + "\\Towary");
            // Closing saves the bounds taken before it, a State value of 0 and the grid's row
            // height.
            Assert.Equal(new object[] { 0, okno.X, okno.Y, okno.Width, okno.Height, Siatka(form).RowHeight },
                new[] { "State", "X", "Y", "Width", "Height", "RowHeight" }.Select(n => klucz.GetValue(n)));
        }
    }
}
