// Stand-in for System.Data.OleDb, which Mono declares but does not implement. Like the OLE DB
// provider for ODBC drivers (Provider=MSDASQL), it drops the Provider part of the connection string
// and hands the rest, and every call, on to System.Data.Odbc.
using System;
using System.Data;
using System.Data.Odbc;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// Połączenie z bazą danych
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        internal OdbcConnection m_Connection;

        public OleDbConnection(string connectionString)
        {
            m_Connection = new OdbcConnection(Regex.Replace(connectionString,
                @"(^|;)\s*Provider\s*=[^;]*", "", RegexOptions.IgnoreCase));
        }

        public ConnectionState State
        {
            get { return m_Connection.State; }
        }

        public void Open()
        {
            m_Connection.Open();
        }

        public void Close()
        {
            m_Connection.Close();
        }

        public void Dispose()
        {
            m_Connection.Dispose();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(m_Connection.BeginTransaction());
        }
    }

    /// <summary>
    /// Transakcja
    /// </summary>
    public sealed class OleDbTransaction : IDisposable
    {
        internal OdbcTransaction m_Transaction;

        internal OleDbTransaction(OdbcTransaction transaction)
        {
            m_Transaction = transaction;
        }

        public void Commit()
        {
            m_Transaction.Commit();
        }

        public void Rollback()
        {
            m_Transaction.Rollback();
        }

        public void Dispose()
        {
            m_Transaction.Dispose();
        }
    }

    /// <summary>
    /// Polecenie SQL
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        private OdbcCommand m_Command = new OdbcCommand();

        public OleDbConnection Connection
        {
            // Setting null throws NullReferenceException here, while the real OleDbCommand accepts
            // a null connection; the property also has no getter, unlike the real one. The
            // Transaction setter below behaves the same way on null.
            set { m_Command.Connection = value.m_Connection; }
        }

        public OleDbTransaction Transaction
        {
            set { m_Command.Transaction = value.m_Transaction; }
        }

        public string CommandText
        {
            set { m_Command.CommandText = value; }
        }

        public object ExecuteScalar()
        {
            return m_Command.ExecuteScalar();
        }

        public int ExecuteNonQuery()
        {
            return m_Command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(m_Command.ExecuteReader());
        }

        public void Dispose()
        {
            m_Command.Dispose();
        }
    }

    /// <summary>
    /// Odczyt wyniku zapytania
    /// </summary>
    public sealed class OleDbDataReader : IDisposable
    {
        private OdbcDataReader m_Reader;

        internal OleDbDataReader(OdbcDataReader reader)
        {
            m_Reader = reader;
        }

        public int FieldCount
        {
            get { return m_Reader.FieldCount; }
        }

        public Type GetFieldType(int i)
        {
            return m_Reader.GetFieldType(i);
        }

        public bool Read()
        {
            return m_Reader.Read();
        }

        public object GetValue(int i)
        {
            return m_Reader.GetValue(i);
        }

        public void Close()
        {
            m_Reader.Close();
        }

        public void Dispose()
        {
            m_Reader.Dispose();
        }
    }
}
