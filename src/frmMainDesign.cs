/*
 * Creates the menus, two tool strips, the grid, the wait panel and the image list, and wires their
 * events to handlers in frmMain. Menu items and toolbar buttons share handlers: the filter item
 * and button both call MnFilterClick, and both Wykonaj entries call MnWykonajClick. The order of
 * items under mnUporzadkuj sets the column numbering that SortList and SortChanged rely on.
 * panelWait starts hidden and sits above the docked grid until code shows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sirius;

namespace ParametryTowarow
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>       
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStripMenuItem mnSklepInternet;
        private System.Windows.Forms.ToolStripMenuItem mnSerwisAukcyjny;
        private System.Windows.Forms.ToolStripMenuItem mnSprzedazMobilna;
        /// <summary>
        /// Indexes 0 to 2 pick the flag column MnWykonajClick updates; the items are added in
        /// FrmMainLoad.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcmbParametr;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripMenuItem mnWykonaj;
        private System.Windows.Forms.ToolStripButton tbtnWykonaj;
        /// <summary>
        /// Index 0 sets the chosen flag to 1 and index 1 sets it to 0.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcmbOperacja;
        private System.Windows.Forms.ToolStripMenuItem mnSymbol;
        private System.Windows.Forms.ToolStripMenuItem mnModul;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        /// <summary>
        /// Holds the wait label and progress bar; FrmMainResizeEnd centers it over the grid.
        /// </summary>
        private System.Windows.Forms.Panel panelWait;
        private System.Windows.Forms.ToolStripComboBox tcmbCecha;
        /// <summary>
        /// Filled in FrmMainLoad with value 0 for all groups and -1 for none ahead of the real
        /// groups.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcmbGrupa;
        private System.Windows.Forms.ToolStrip myToolStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnNazwa;
        private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnEdycja;
        private System.Windows.Forms.ToolStripButton tbDeleteFilter;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
        private System.Windows.Forms.ToolStripMenuItem mnFilter;
        private System.Windows.Forms.ProgressBar myProgressBar;
        /// <summary>
        /// Replaced by the style FormatGrid builds, since FormatGrid clears all table styles.
        /// </summary>
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private Sirius.GridView myResultGrid;
        private System.Windows.Forms.Label lWait;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnWidok;
        private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
        /// <summary>
        /// An item's position plus one equals the grid's SortedColumn.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
        private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
        private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
        private System.Windows.Forms.ToolStripMenuItem mnOdswiez;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        /// <summary>
        /// Images used by ImageColumn for the flag columns.
        /// </summary>
        private System.Windows.Forms.ImageList myImageList;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.MenuStrip myMainMenu;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.myMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnModul = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWykonaj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSklepInternet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSerwisAukcyjny = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSprzedazMobilna = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.tbFilter = new System.Windows.Forms.ToolStripButton();
            this.tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbGrupa = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbCecha = new System.Windows.Forms.ToolStripComboBox();
            this.lWait = new System.Windows.Forms.Label();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.myToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbOperacja = new System.Windows.Forms.ToolStripComboBox();
            this.tcmbParametr = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnWykonaj = new System.Windows.Forms.ToolStripButton();
            this.panelWait = new System.Windows.Forms.Panel();
            this.myProgressBar = new System.Windows.Forms.ProgressBar();
            this.myImageList = new System.Windows.Forms.ImageList(this.components);
            this.myMainMenu.SuspendLayout();
            this.myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.myToolStrip2.SuspendLayout();
            this.panelWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // myMainMenu
            // 
            this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnModul,
            this.mnEdycja,
            this.mnWidok});
            this.myMainMenu.Location = new System.Drawing.Point(0, 0);
            this.myMainMenu.Name = "myMainMenu";
            this.myMainMenu.Size = new System.Drawing.Size(692, 24);
            this.myMainMenu.TabIndex = 0;
            this.myMainMenu.Text = "menuStrip1";
            // 
            // mnModul
            // 
            this.mnModul.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnWykonaj,
            this.toolStripMenuItem1,
            this.mnZakoncz});
            this.mnModul.Name = "mnModul";
            this.mnModul.Size = new System.Drawing.Size(48, 20);
            this.mnModul.Text = "&Moduł";
            // 
            // mnWykonaj
            // 
            this.mnWykonaj.Image = ((System.Drawing.Image)(resources.GetObject("mnWykonaj.Image")));
            this.mnWykonaj.Name = "mnWykonaj";
            this.mnWykonaj.Size = new System.Drawing.Size(164, 22);
            this.mnWykonaj.Text = "&Wykonaj";
            this.mnWykonaj.Click += new System.EventHandler(this.MnWykonajClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
            // 
            // mnZakoncz
            // 
            this.mnZakoncz.Name = "mnZakoncz";
            this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnZakoncz.Size = new System.Drawing.Size(164, 22);
            this.mnZakoncz.Text = "&Zakończ";
            this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
            // 
            // mnEdycja
            // 
            this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZaznaczWszystkie,
            this.mnOdznaczWszystkie});
            this.mnEdycja.Name = "mnEdycja";
            this.mnEdycja.Size = new System.Drawing.Size(51, 20);
            this.mnEdycja.Text = "&Edycja";
            // 
            // mnZaznaczWszystkie
            // 
            this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
            this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnZaznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
            this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
            // 
            // mnOdznaczWszystkie
            // 
            this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
            this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnOdznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
            this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
            // 
            // mnWidok
            // 
            this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUporzadkuj,
            this.mnRosnaco,
            this.mnMalejaco,
            this.toolStripMenuItem2,
            this.mnFilter,
            this.mnDeleteFilter,
            this.toolStripMenuItem3,
            this.mnOdswiez});
            this.mnWidok.Name = "mnWidok";
            this.mnWidok.Size = new System.Drawing.Size(48, 20);
            this.mnWidok.Text = "&Widok";
            // 
            // mnUporzadkuj
            // 
            this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnSymbol,
            this.mnNazwa,
            this.mnSklepInternet,
            this.mnSerwisAukcyjny,
            this.mnSprzedazMobilna});
            this.mnUporzadkuj.Name = "mnUporzadkuj";
            this.mnUporzadkuj.Size = new System.Drawing.Size(156, 22);
            this.mnUporzadkuj.Text = "&Uporządkuj wg";
            // 
            // mnSymbol
            // 
            this.mnSymbol.Checked = true;
            this.mnSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnSymbol.Name = "mnSymbol";
            this.mnSymbol.Size = new System.Drawing.Size(180, 22);
            this.mnSymbol.Text = "&1 Symbol";
            this.mnSymbol.Click += new System.EventHandler(this.SortList);
            // 
            // mnNazwa
            // 
            this.mnNazwa.Name = "mnNazwa";
            this.mnNazwa.Size = new System.Drawing.Size(180, 22);
            this.mnNazwa.Text = "&2 Nazwa";
            this.mnNazwa.Click += new System.EventHandler(this.SortList);
            // 
            // mnSklepInternet
            // 
            this.mnSklepInternet.Name = "mnSklepInternet";
            this.mnSklepInternet.Size = new System.Drawing.Size(180, 22);
            this.mnSklepInternet.Text = "&3 Sklep internetowy";
            this.mnSklepInternet.Click += new System.EventHandler(this.SortList);
            // 
            // mnSerwisAukcyjny
            // 
            this.mnSerwisAukcyjny.Name = "mnSerwisAukcyjny";
            this.mnSerwisAukcyjny.Size = new System.Drawing.Size(180, 22);
            this.mnSerwisAukcyjny.Text = "&4 Serwis aukcyjny";
            this.mnSerwisAukcyjny.Click += new System.EventHandler(this.SortList);
            // 
            // mnSprzedazMobilna
            // 
            this.mnSprzedazMobilna.Name = "mnSprzedazMobilna";
            this.mnSprzedazMobilna.Size = new System.Drawing.Size(180, 22);
            this.mnSprzedazMobilna.Text = "&5 Sprzedaż mobilna";
            this.mnSprzedazMobilna.Click += new System.EventHandler(this.SortList);
            // 
            // mnRosnaco
            // 
            this.mnRosnaco.Checked = true;
            this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRosnaco.Name = "mnRosnaco";
            this.mnRosnaco.Size = new System.Drawing.Size(156, 22);
            this.mnRosnaco.Text = "&Rosnąco";
            this.mnRosnaco.Click += new System.EventHandler(this.SortList);
            // 
            // mnMalejaco
            // 
            this.mnMalejaco.Name = "mnMalejaco";
            this.mnMalejaco.Size = new System.Drawing.Size(156, 22);
            this.mnMalejaco.Text = "&Malejąco";
            this.mnMalejaco.Click += new System.EventHandler(this.SortList);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            // 
            // mnFilter
            // 
            this.mnFilter.Name = "mnFilter";
            this.mnFilter.Size = new System.Drawing.Size(156, 22);
            this.mnFilter.Text = "&Filtruj...";
            this.mnFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // mnDeleteFilter
            // 
            this.mnDeleteFilter.Checked = true;
            this.mnDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnDeleteFilter.Name = "mnDeleteFilter";
            this.mnDeleteFilter.Size = new System.Drawing.Size(156, 22);
            this.mnDeleteFilter.Text = "Usuń filtr";
            this.mnDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(153, 6);
            // 
            // mnOdswiez
            // 
            this.mnOdswiez.Name = "mnOdswiez";
            this.mnOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnOdswiez.Size = new System.Drawing.Size(156, 22);
            this.mnOdswiez.Text = "&Odśwież";
            this.mnOdswiez.Click += new System.EventHandler(this.MnOdswiezClick);
            // 
            // myToolStrip
            // 
            this.myToolStrip.CanOverflow = false;
            this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbFilter,
            this.tbDeleteFilter,
            this.toolStripSeparator4,
            this.toolStripLabel3,
            this.tcmbGrupa,
            this.toolStripLabel4,
            this.tcmbCecha});
            this.myToolStrip.Location = new System.Drawing.Point(0, 24);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(692, 25);
            this.myToolStrip.TabIndex = 1;
            // 
            // tbFilter
            // 
            this.tbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
            this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(23, 22);
            this.tbFilter.Text = "toolStripButton2";
            this.tbFilter.ToolTipText = "Włączenie filtrowania";
            this.tbFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // tbDeleteFilter
            // 
            this.tbDeleteFilter.Checked = true;
            this.tbDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbDeleteFilter.Image")));
            this.tbDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDeleteFilter.Name = "tbDeleteFilter";
            this.tbDeleteFilter.Size = new System.Drawing.Size(23, 22);
            this.tbDeleteFilter.Text = "toolStripButton1";
            this.tbDeleteFilter.ToolTipText = "Usunięcie filtrowania";
            this.tbDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel3.Text = "Grupa:";
            // 
            // tcmbGrupa
            // 
            this.tcmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbGrupa.Name = "tcmbGrupa";
            this.tcmbGrupa.Size = new System.Drawing.Size(200, 25);
            this.tcmbGrupa.SelectedIndexChanged += new System.EventHandler(this.TcmbGrupaSelectedIndexChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(41, 22);
            this.toolStripLabel4.Text = "Cecha:";
            // 
            // tcmbCecha
            // 
            this.tcmbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbCecha.Name = "tcmbCecha";
            this.tcmbCecha.Size = new System.Drawing.Size(200, 25);
            this.tcmbCecha.SelectedIndexChanged += new System.EventHandler(this.TcmbCechaSelectedIndexChanged);
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.Dock = System.Windows.Forms.DockStyle.Top;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(0, 0);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(167, 33);
            this.lWait.TabIndex = 0;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // myResultGrid
            // 
            this.myResultGrid.AllowSorting = false;
            this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(247, 247, 248);
            this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myResultGrid.CaptionVisible = false;
            this.myResultGrid.DataMember = "";
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(190, 190, 194);
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 74);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(178, 180, 191);
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.myResultGrid.Size = new System.Drawing.Size(692, 252);
            this.myResultGrid.TabIndex = 0;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
            this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
            this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
            this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridTableStyle1.DataGrid = this.myResultGrid;
            this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(190, 190, 194);
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTableStyle1.RowHeaderWidth = 0;
            this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
            this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            // 
            // myToolStrip2
            // 
            this.myToolStrip2.CanOverflow = false;
            this.myToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tcmbOperacja,
            this.tcmbParametr,
            this.toolStripSeparator1,
            this.tbtnWykonaj});
            this.myToolStrip2.Location = new System.Drawing.Point(0, 49);
            this.myToolStrip2.Name = "myToolStrip2";
            this.myToolStrip2.Size = new System.Drawing.Size(692, 25);
            this.myToolStrip2.TabIndex = 3;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(51, 22);
            this.toolStripLabel1.Text = "Operacja";
            // 
            // tcmbOperacja
            // 
            this.tcmbOperacja.AutoCompleteCustomSource.AddRange(new string[] {
            "dodaj",
            "usuń",
            "zamień"});
            this.tcmbOperacja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbOperacja.Name = "tcmbOperacja";
            this.tcmbOperacja.Size = new System.Drawing.Size(120, 25);
            // 
            // tcmbParametr
            // 
            this.tcmbParametr.AutoCompleteCustomSource.AddRange(new string[] {
            "grupa",
            "cechy"});
            this.tcmbParametr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbParametr.Name = "tcmbParametr";
            this.tcmbParametr.Size = new System.Drawing.Size(150, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnWykonaj
            // 
            this.tbtnWykonaj.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWykonaj.Image")));
            this.tbtnWykonaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnWykonaj.Name = "tbtnWykonaj";
            this.tbtnWykonaj.Size = new System.Drawing.Size(69, 22);
            this.tbtnWykonaj.Text = "Wykonaj";
            this.tbtnWykonaj.Click += new System.EventHandler(this.MnWykonajClick);
            // 
            // panelWait
            // 
            this.panelWait.Controls.Add(this.myProgressBar);
            this.panelWait.Controls.Add(this.lWait);
            this.panelWait.Location = new System.Drawing.Point(263, 137);
            this.panelWait.Name = "panelWait";
            this.panelWait.Size = new System.Drawing.Size(167, 52);
            this.panelWait.TabIndex = 4;
            this.panelWait.Visible = false;
            // 
            // myProgressBar
            // 
            this.myProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myProgressBar.Location = new System.Drawing.Point(0, 33);
            this.myProgressBar.Name = "myProgressBar";
            this.myProgressBar.Size = new System.Drawing.Size(167, 19);
            this.myProgressBar.TabIndex = 1;
            this.myProgressBar.Visible = false;
            // 
            // myImageList
            // 
            this.myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
            this.myImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.myImageList.Images.SetKeyName(0, "empty.ico");
            this.myImageList.Images.SetKeyName(1, "");
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 326);
            this.Controls.Add(this.panelWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.myToolStrip2);
            this.Controls.Add(this.myToolStrip);
            this.Controls.Add(this.myMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.myMainMenu;
            this.MinimumSize = new System.Drawing.Size(550, 360);
            this.Name = "frmMain";
            this.Text = "Zmiana parametrów towarów";
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
            this.ResizeEnd += new System.EventHandler(this.FrmMainResizeEnd);
            this.myMainMenu.ResumeLayout(false);
            this.myMainMenu.PerformLayout();
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.myToolStrip2.ResumeLayout(false);
            this.myToolStrip2.PerformLayout();
            this.panelWait.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
