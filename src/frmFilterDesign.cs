/*
 * Lays out the filter dialog: two text boxes for symbol and name, three drop-down lists for the
 * sales flags, and OK and Cancel buttons bound to the dialog results. The inputs are public
 * fields, so frmMain.DoFilter reads them directly after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ParametryTowarow
{
    /// <summary>
    /// Wygląd okna formy dialogowej
    /// </summary>
    public partial class frmFilter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Cancel closes with DialogResult.Cancel, and MnFilterClick then removes filtering
        /// entirely.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read by DoFilter after trimming; an empty or blank box adds no condition.
        /// </summary>
        public System.Windows.Forms.TextBox txtSymbol;
        public System.Windows.Forms.TextBox txtNazwa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ComboBox cmbSprzedazMobilna;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmbSerwisAukcyjny;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// DropDownList style allows only the fixed entries, so SelectedIndex is always one of them
        /// once Load has set it.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbSklepInternet;
        private System.Windows.Forms.Label label4;
 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The component container is disposed only on an explicit Dispose, not when called
            // from a finalizer.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
          
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmFilter));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSprzedazMobilna = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSerwisAukcyjny = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSklepInternet = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Location = new System.Drawing.Point(176, 228);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Anuluj";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonOK.Location = new System.Drawing.Point(80, 228);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(48, 32);
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "Symbol towaru";
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(168, 28);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(151, 20);
            this.txtSymbol.TabIndex = 2;
            this.txtSymbol.Text = "";
            // 
            // txtNazwa
            // 
            this.txtNazwa.Location = new System.Drawing.Point(168, 64);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(151, 20);
            this.txtNazwa.TabIndex = 4;
            this.txtNazwa.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(48, 68);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "Nazwa";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbSprzedazMobilna);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbSerwisAukcyjny);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbSklepInternet);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Location = new System.Drawing.Point(48, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 100);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warunki filtrowania";
            // 
            // cmbSprzedazMobilna
            // 
            this.cmbSprzedazMobilna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSprzedazMobilna.Location = new System.Drawing.Point(240, 64);
            this.cmbSprzedazMobilna.Name = "cmbSprzedazMobilna";
            this.cmbSprzedazMobilna.Size = new System.Drawing.Size(113, 21);
            this.cmbSprzedazMobilna.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(113, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 16);
            this.label6.TabIndex = 4;
            this.label6.Text = "Sprzedaż mobilna";
            // 
            // cmbSerwisAukcyjny
            // 
            this.cmbSerwisAukcyjny.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerwisAukcyjny.Location = new System.Drawing.Point(240, 40);
            this.cmbSerwisAukcyjny.Name = "cmbSerwisAukcyjny";
            this.cmbSerwisAukcyjny.Size = new System.Drawing.Size(113, 21);
            this.cmbSerwisAukcyjny.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(120, 43);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "Serwis aukcyjny";
            // 
            // cmbSklepInternet
            // 
            this.cmbSklepInternet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSklepInternet.Location = new System.Drawing.Point(240, 16);
            this.cmbSklepInternet.Name = "cmbSklepInternet";
            this.cmbSklepInternet.Size = new System.Drawing.Size(113, 21);
            this.cmbSklepInternet.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(115, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sklep internetowy";
            // 
            // frmFilter
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(432, 270);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DockPadding.Bottom = 32;
            this.DockPadding.Left = 32;
            this.DockPadding.Right = 32;
            this.DockPadding.Top = 32;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filtrowanie";
            this.Load += new System.EventHandler(this.frmFilter_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
