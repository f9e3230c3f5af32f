using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace Sirius
{
    /// <summary>
    /// Wspólne funkcje dostępu do danych modułów
    /// </summary>
    public static class DataInterface
    {
        /// <summary>
        /// Ścieżka rejestru (HKCU) z ustawieniami modułów
        /// </summary>
        public const string AppRegistryPath = "Software\\Sirius";

        /// <summary>
        /// Skrót MD5 tekstu
        /// </summary>
        /// <param name="text">Tekst</param>
        /// <returns>Skrót zapisany cyframi szesnastkowymi</returns>
        public static string MD5(string text)
        {
            StringBuilder sb = new StringBuilder();

            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// Pobranie wyniku zapytania do nowej tabeli
        /// </summary>
        /// <param name="con">Otwarte połączenie z bazą danych</param>
        /// <param name="sql">Zapytanie</param>
        /// <param name="columns">Nazwy kolumn tabeli, w kolejności kolumn zapytania</param>
        /// <returns>Widok tabeli z wynikiem</returns>
        public static DataView GetDataView(OleDbConnection con, string sql, string[] columns)
        {
            // The query's columns are taken by position, not by name. A name past the query's
            // columns gets an empty text column.
            DataTable myTable = new DataTable();
            object[] rowValues = new object[columns.Length];

            using (OleDbCommand myCommand = new OleDbCommand())
            {
                myCommand.Connection = con;
                myCommand.CommandText = sql;
                using (OleDbDataReader myDataReader = myCommand.ExecuteReader())
                {
                    for (int i = 0; i < columns.Length; i++)
                        myTable.Columns.Add(columns[i], i < myDataReader.FieldCount ?
                            myDataReader.GetFieldType(i) : typeof(string));
                    while (myDataReader.Read())
                    {
                        for (int i = 0; i < columns.Length; i++)
                            rowValues[i] = i < myDataReader.FieldCount ? myDataReader.GetValue(i) : DBNull.Value;
                        myTable.Rows.Add(rowValues);
                    }
                }
            }
            return new DataView(myTable);
        }
    }
}
