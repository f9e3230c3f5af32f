using System;
using System.Windows.Forms;

namespace ParametryTowarow
{
    /// <summary>
    /// Wygląd okna formy dialogowej
    /// </summary>
    public partial class frmFilter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Obsługa zdarzeń formy
        /// </summary>
        public frmFilter()
        {
            // Each flag combo gets "wszystkie", "tak" and "nie" in this order. DoFilter adds no
            // condition for index 0, filters for 1 at index 1 and for 0 at index 2.
            InitializeComponent();
            cmbSklepInternet.Items.Add("wszystkie");
            cmbSklepInternet.Items.Add("tak");
            cmbSklepInternet.Items.Add("nie");
            cmbSerwisAukcyjny.Items.Add("wszystkie");
            cmbSerwisAukcyjny.Items.Add("tak");
            cmbSerwisAukcyjny.Items.Add("nie");
            cmbSprzedazMobilna.Items.Add("wszystkie");
            cmbSprzedazMobilna.Items.Add("tak");
            cmbSprzedazMobilna.Items.Add("nie");           
        }

        /// <summary>
        /// Inicjalizacja obiektów formy
        /// </summary>
        /// <param name="sender">Uchwyt do obiektu formy</param>
        /// <param name="e">Argumenty zdarzenia</param>
        private void frmFilter_Load(object sender, System.EventArgs e)
        {
            // The selections are reset every time the dialog is loaded. Since frmMain reuses the
            // same instance, the flag choices start again at "wszystkie" while the text fields
            // keep their text.
            cmbSklepInternet.SelectedIndex = 0;
            cmbSerwisAukcyjny.SelectedIndex = 0;
            cmbSprzedazMobilna.SelectedIndex = 0;
            this.ActiveControl = this.txtSymbol;
        }
    }
}
