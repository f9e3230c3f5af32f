// Stand-in for ADO (ADODB), the Windows COM library through which the ERP program hands the module
// its connection. Only the connection string is read from it.
namespace ADODB
{
    /// <summary>
    /// Połączenie ADO przekazane przez program główny
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Parametry połączenia
        /// </summary>
        public string ConnectionString { get; set; }
    }
}
