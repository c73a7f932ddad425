/*
 * Reads customer rows from a database through one OleDb connection, which the constructor opens
 * and stores in dbConn. Each query method builds an OleDbCommand on that shared connection, runs
 * it, and loads the reader into a new DataTable for the caller. Queries throw while the connection
 * is Closed, so callers must not query between CloseConnectionToDB and the next
 * OpenConnectionToDB.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;

namespace CL_Adapter
{
    public class Adapter
    {
        /// <summary>
        /// Shared by every query; it is created by OpenConnectionToDB and is never null after
        /// construction.
        /// </summary>
        private OleDbConnection dbConn;

        private static string connectionString = "Provider=SQLOLEDB;Data Source=.\\SQLEXPRESS;Integrated Security=SSPI;AttachDbFilename=|DataDirectory|DatabaseEsempio.mdf;";
        private static string sql_GetFullData = "SELECT ID, Nome, Cognome, Indirizzo, Cap, Citta, Tipologia FROM CLIENTI";
        private static string sql_GetDataDetail = "SELECT ID, Nome, Cognome FROM CLIENTI";
        /// <summary>
        /// Static initializers run in textual order, so sql_GetDataDetail must stay declared above
        /// this line. The "?" is a positional OleDb placeholder, filled by the first parameter
        /// added to the command.
        /// </summary>
        private static string sql_GetDataByID = sql_GetDataDetail + " WHERE (ID = ?) ";

        /// <summary>
        /// Create new adapter
        /// </summary>
        public Adapter()
        {
            OpenConnectionToDB();
        }

        /// <summary>
        /// Open Connection to the database
        /// </summary>
        public void OpenConnectionToDB()
        {
            // Each call builds a fresh connection object and replaces the reference held in
            // dbConn.
            dbConn = new OleDbConnection();
            dbConn.ConnectionString = connectionString;
            dbConn.Open();
        }

        /// <summary>
        /// Close Connection to the database
        /// </summary>
        public void CloseConnectionToDB()
        {
            dbConn.Close();
        }

        /// <summary>
        /// Execute no parameterized Select
        /// </summary>
        /// <param name="p_sqlSelect"></param>
        /// <returns></returns>
        private DataTable ExecuteSelect(String p_sqlSelect)
        {
            OleDbCommand myCommand = new OleDbCommand();
            myCommand.CommandText = p_sqlSelect;
            myCommand.Connection = dbConn;
            // Only the Closed state is rejected here; any other state reaches ExecuteReader, which
            // reports its own error.
            if (dbConn.State == System.Data.ConnectionState.Closed)
            {
                throw new Exception("Connessione al DB chiusa!");
            }
            OleDbDataReader dataTableReader = myCommand.ExecuteReader();
            DataTable dtToReturn = new DataTable();
            // Load reads every row and takes the table's column names and types from the reader's
            // schema.
            dtToReturn.Load(dataTableReader);
            return dtToReturn;
        }

        /// <summary>
        /// Execute parameterized Select
        /// </summary>
        /// <param name="p_sqlSelect"></param>
        /// <param name="p_key"></param>
        /// <param name="p_param"></param>
        /// <returns></returns>
        private DataTable ExecuteSelectWithParam(String p_sqlSelect, String p_key, String p_param)
        {
            OleDbCommand myCommand = new OleDbCommand();
            myCommand.CommandText = p_sqlSelect;
            myCommand.Connection = dbConn;
            // OleDb binds parameters by their position and not by name, so p_key only labels the
            // value. The value is passed as a string.
            OleDbParameter myparam = new OleDbParameter(p_key, p_param);
            myCommand.Parameters.Add(myparam);
            if (dbConn.State == System.Data.ConnectionState.Closed)
            {
                throw new Exception("Connessione al DB chiusa!");
            }
            OleDbDataReader dataTableReader = myCommand.ExecuteReader();
            DataTable dtToReturn = new DataTable();
            dtToReturn.Load(dataTableReader);
            return dtToReturn;
        }

        public DataTable GetData()
        {
            return this.ExecuteSelect(sql_GetDataDetail);
        }

        public DataTable GetFullData()
        {
            return this.ExecuteSelect(sql_GetFullData);
        }

        /// <summary>
        /// Returns the ID, Nome and Cognome columns of the rows matching p_id, or an empty table
        /// with those columns when none match.
        /// </summary>
        public DataTable GetDataByID(int p_id)
        {
            OleDbCommand myCommand = new OleDbCommand();
            myCommand.CommandText = sql_GetDataByID;
            myCommand.Connection = dbConn;
            if (dbConn.State == System.Data.ConnectionState.Closed)
            {
                throw new Exception("Connessione al DB chiusa!");
            }
            // This is the only parameter, so it fills the single "?" in sql_GetDataByID: p_id = 5
            // runs "... WHERE (ID = 5)".
            OleDbParameter myparam = new OleDbParameter("ID", p_id);
            myCommand.Parameters.Add(myparam);
            OleDbDataReader dataTableReader = myCommand.ExecuteReader();
            DataTable dtToReturn = new DataTable();
            dtToReturn.Load(dataTableReader);
            return dtToReturn;
        }
    }
}
