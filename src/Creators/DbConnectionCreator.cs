using System.Data.OleDb;

namespace TelreNor.Creators
{
    /// <summary>
    /// Opens the connections to the database file. Every connection handed out is open and must
    /// be given back to closeConnection.
    /// </summary>
    public class DbConnectionCreator
    {
        private string _filename = null;

        public DbConnectionCreator(string filename)
        {
            _filename = filename;
        }

        public OleDbConnection createConnection()
        {
            OleDbConnection con = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + _filename + ";");
            con.Open();
            return con;
        }

        public void closeConnection(OleDbConnection con)
        {
            if (con != null)
            {
                con.Close();
            }
        }
    }
}
