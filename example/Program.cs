// Example host: the part of the ERP program that starts the module with a connection to the
// company's database. The connection string is the first argument.
using System;
using System.Windows.Forms;
using ParametryTowarow;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            ADODB.Connection connection = new ADODB.Connection();

            connection.ConnectionString = args[0];
            Application.Run(new frmMain(connection));
        }
    }
}
