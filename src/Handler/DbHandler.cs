/*
 * Stores person, user, configuration and license records as encrypted XML in an OLE DB database
 * and turns them back into XmlDocument objects. Every table row holds an id and an xml column:
 * reads decrypt the text with CryptHandler and load it into an XmlDocument, and writes take
 * InnerXml and encrypt it. Most public methods open their own connection from the file name given
 * to the constructor and close it again. The methods that accept an outer connection and
 * transaction let a caller group several reads and writes, and doUpdateDb uses this to migrate
 * every record under one commit. doUpdateIfNeeded compares the version stored in tbl_db_config
 * with the program's and starts that migration, while getAllTermine builds an XPath filter and
 * collects appointment nodes from all persons into TerminObject items sorted by date and time.
 */
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Creators;
using TelreNor.Handler;
using TelreNor.Helper;
using TelreNor.LizService;
using TelreNor.Misc.Classes4All;
using static TelreNor.Misc.CtlMiscThings.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace TelreNor.Handler
{
    /// <summary>
    /// Keeps no open connection between calls; each method builds a DbConnectionCreator from
    /// _filename when it needs one.
    /// </summary>
    public class DbHandler
    {
        /// <summary>
        /// Set once by the public constructor and handed to every DbConnectionCreator this class
        /// creates.
        /// </summary>
        private string _filename = null;

        /// <summary>
        /// Used only by getAllPersonen, to run the checkSeeAll pass over the loaded list.
        /// </summary>
        private MandantenHandler _mhdl = new MandantenHandler();

        /// <summary>
        /// Private, so callers must use the constructor that takes the database file name.
        /// </summary>
        private DbHandler()
        {
        }

        public DbHandler(string filename)
            : this()
        {
            _filename = filename;
            init();
        }

        private void init()
        {
        }

        /// <summary>
        /// Divides the fixed double by 7, formats it with the current culture and keeps the first
        /// 15 characters. Because ToString follows the culture's decimal separator, the text can
        /// differ between machines with different regional settings. Substring throws if the
        /// formatted value has fewer than 15 characters. compactAndRepair uses the result to
        /// decrypt the database password.
        /// </summary>
        public static string getPassPhrase()
        {
            double d = 273.318560862312;
            d = d / 7F;
            return d.ToString().Substring(0, 15);
        }

        /// <summary>
        /// Without checkSeeAll the count comes straight from SQL COUNT over tbl_data, with no
        /// decryption. With checkSeeAll every row is loaded and decrypted so that the checkSeeAll
        /// pass can run, and the count is the length of the list that pass leaves.
        /// </summary>
        public int getPersonenCount(bool checkSeeAll = false)
        {
            int erg = 0;

            if (checkSeeAll)
            {
                return getAllPersonen(null, null, null, null, checkSeeAll).Count;
            }

            string cmdText = "SELECT COUNT(id) FROM tbl_data ";

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbDataReader rdr = null;

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = con;

            myCommand.CommandText = cmdText;

            try
            {
                rdr = myCommand.ExecuteReader();

                // COUNT yields exactly one row, so the loop runs once, and an empty table reads as
                // 0 from the query itself.
                while (rdr.Read())
                {
                    erg = rdr.GetInt32(0);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The reader is closed before the connection is handed to closeConnection, also
                // when ExecuteReader threw and rdr is still null.
                if (rdr != null)
                    rdr.Close();
                dcr.closeConnection(con);
            }

            return erg;
        }

        /// <summary>
        /// whereClause and orderClause are appended verbatim after the base SELECT, each after a
        /// space, so they must bring their own WHERE and ORDER BY keywords. For example,
        /// whereClause "WHERE x" gives "SELECT id, xml FROM tbl_data  WHERE x". An outer connection
        /// and transaction are passed on to createResultList so that the rows are read inside the
        /// caller's transaction.
        /// </summary>
        public List<DbResultObject> getAllPersonen(string whereClause = null, string orderClause = null,
                                                    OleDbConnection outerCon = null, OleDbTransaction outerTrans = null,
                                                    bool checkSeeAll = false)
        {
            List<DbResultObject> erg = new List<DbResultObject>();

            string cmdText = "SELECT id, xml FROM tbl_data ";

            if (!string.IsNullOrEmpty(whereClause))
            {
                cmdText = cmdText + " " + whereClause;
            }

            if (!string.IsNullOrEmpty(orderClause))
            {
                cmdText = cmdText + " " + orderClause;
            }

            erg = createResultList(cmdText, outerCon, outerTrans);

            // The list is passed by ref, so the checkSeeAll pass can replace it, and erg is
            // returned only after that pass has run.
            if (checkSeeAll)
            {
                _mhdl.checkSeeAll(ref erg);
            }

            return erg;
        }

        /// <summary>
        /// Loads all persons through the checkSeeAll pass when asked, then orders them either by
        /// the actual user's stored own order or, when there is none, by the text TextComposer
        /// builds for each person.
        /// </summary>
        public List<DbResultObject> getAllPersonenSorted(bool checkSeeAll = false)
        {
            List<DbResultObject> erg = getAllPersonen(null, null, null, null, checkSeeAll);

            string userSort = null;

            // With no logged-in user name, the user-specific order is skipped and the text sort
            // applies.
            if (string.IsNullOrEmpty(MyGlobal.actualUser))
            {
                userSort = null;
            }
            else
            {
                userSort = MyGlobal.config.Config.getUserObject4ActualUser().OwnPersonenSort;
            }

            if (string.IsNullOrEmpty(userSort))
            {
                erg.Sort(new MyPersonenComparer(new TextComposer()));
            }
            else
            {
                List<DbResultObject> sortList = new List<DbResultObject>();

                // OwnPersonenSort is a '|'-separated list of DatabaseId values. The values are
                // matched with Equals, so they must have the brace-less Guid form that
                // createResultList gives DatabaseId.
                List<string> list = new List<string>(userSort.Split("|".ToCharArray()[0]));
                foreach (string databaseId in list)
                {
                    // SingleOrDefault throws if two loaded rows share an id. A sort entry with no
                    // matching row is skipped. Each found row is removed from erg so that it
                    // cannot be added a second time.
                    DbResultObject dro = erg.SingleOrDefault(x => x.DatabaseId.Equals(databaseId));
                    if (dro != null)
                    {
                        sortList.Add(dro);
                        erg.Remove(dro);
                    }
                }

                // Rows not named in the user's order keep their load order and go to the end.
                // Example: loaded [a, b, c] with sort "c|x|a" gives [c, a, b].
                if (erg.Count > 0)
                {
                    sortList.AddRange(erg);
                }

                erg = sortList;
            }

            return erg;
        }

        /// <summary>
        /// Collects the termin elements of every visible person, filtered by reminder date and
        /// executed state, as TerminObject items ordered by Datum and then Uhrzeit.
        /// </summary>
        public List<TerminObject> getAllTermine(EnumTermine filter = EnumTermine.eAll,
                                                bool withoutExecuted = false)
        {
            List<TerminObject> erg = new List<TerminObject>();

            // The person order only decides ties: OrderBy below is stable, so appointments with
            // the same date and time keep the order of their persons.
            List<DbResultObject> pers = getAllPersonenSorted(true);

            // An XPath starting with '//' selects termin elements anywhere in the document,
            // whether they sit under a contract or elsewhere.
            string xpathclause = "//termin";

            // Each filter opens the predicate with "[" and leaves it open, so the is_executed
            // condition can be appended before the single closing "]".
            switch (filter)
            {
                case EnumTermine.eReminderAll:
                    xpathclause = xpathclause + "[datum_reminder>0";
                    break;
                case EnumTermine.eReminderOnlyToday:
                    // Today's date comes from Sys.getActualDateAsInt, so datum_reminder must be
                    // stored in the same integer form for these comparisons to match.
                    xpathclause = xpathclause + "[datum_reminder=" + (Sys.getActualDateAsInt()).ToString();
                    break;
                case EnumTermine.eReminderOnlyTodayAndFuture:
                    xpathclause = xpathclause + "[datum_reminder>=" + (Sys.getActualDateAsInt()).ToString();
                    break;
                case EnumTermine.eReminderDateReached:
                    // Reminder values of 0 are excluded here, just as eReminderAll only takes
                    // values above 0.
                    xpathclause = xpathclause + "[datum_reminder<=" + (Sys.getActualDateAsInt()).ToString() + " and datum_reminder > 0";
                    break;
                default:
                    // nichts dort drin
                    break;
            }

            // hasClause tells whether a filter already opened the '['. eAll opens none, so the
            // is_executed condition then has to open it itself.
            bool hasClause = (xpathclause.IndexOf("[") == -1) ? false : true;

            if (withoutExecuted)
            {
                if (!hasClause)
                {
                    // With eAll this gives "//termin[is_executed='false'" and with eReminderAll
                    // "//termin[datum_reminder>0 and is_executed='false'"; the closing bracket
                    // follows below.
                    xpathclause = xpathclause + "[is_executed='false'";
                }
                else
                {
                    xpathclause = xpathclause + " and is_executed='false'";
                }
            }

            // Recomputed because the withoutExecuted step may have opened the bracket after the
            // first check. The bracket is closed exactly once, and eAll without withoutExecuted
            // stays a plain "//termin".
            hasClause = (xpathclause.IndexOf("[") == -1) ? false : true;

            if (hasClause)
            {
                xpathclause = xpathclause + "]";
            }

            foreach (DbResultObject dro in pers)
            {
                XmlDocument doc = dro.Document;

                // Each match becomes a TerminObject tagged with its person's DatabaseId.
                // fillFromNode reads several child elements, so a termin missing one of them makes
                // the whole call throw.
                foreach (XmlNode node in doc.DocumentElement.SelectNodes(xpathclause))
                {
                    TerminObject tobj = new TerminObject();

                    tobj.fillFromNode(node, dro.DatabaseId);

                    erg.Add(tobj);
                }
            }

            // Key is Datum times 10000 plus Uhrzeit, so it orders by date and then by time as long
            // as Uhrzeit stays below 10000; Datum 5 with Uhrzeit 930 gives 50930. The long cast
            // keeps the product from overflowing int once Datum exceeds 214748.
            erg = erg.OrderBy(x => (long)x.Datum * 10000 + x.Uhrzeit).ToList();

            return erg;
        }

        /// <summary>
        /// Reads one tbl_data row by its id, wrapped in braces by maskId, and returns its decrypted
        /// XML, or null when no row matches. It always uses its own connection and no transaction.
        /// </summary>
        public XmlDocument getPerson(string id)
        {
            XmlDocument erg = null;

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbDataReader rdr = null;

            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;

                myCommand.CommandText = "SELECT xml FROM tbl_data WHERE id = @id";
                myCommand.Parameters.Add(new OleDbParameter("@id", maskId(id)));

                rdr = myCommand.ExecuteReader();

                while (rdr.Read())
                {
                    // The document is created only when a row is read, which is how an unknown id
                    // ends up as a null result.
                    erg = new XmlDocument();
                    erg.LoadXml((new CryptHandler()).doDecrypt(rdr.GetString(0)));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                dcr.closeConnection(con);
            }

            return erg;
        }

        /// <summary>
        /// Inserts or updates one tbl_data row with the encrypted XML of doc. isUpdate chooses
        /// between UPDATE and INSERT by looking the id up on the same connection and transaction,
        /// so a row inserted earlier in that transaction is updated rather than duplicated.
        /// </summary>
        public string savePerson(XmlDocument doc, string id, OleDbConnection outerCon = null, OleDbTransaction outerTransaction = null)
        {
            if (string.IsNullOrEmpty(id))
            {
                // A missing id means a new person, and the new Guid is both stored and returned.
                id = Guid.NewGuid().ToString();
            }

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            // When the caller passes a connection and transaction, the caller owns them: this
            // method then never commits, rolls back or closes, and only creates and commits its own
            // when none is given.
            OleDbConnection con = (outerCon == null) ? dcr.createConnection() : outerCon;
            OleDbTransaction trans = (outerTransaction == null) ? con.BeginTransaction() : outerTransaction;

            // maskId wraps the id in braces. isUpdate calls maskId again, which leaves an already
            // braced id unchanged.
            string myNewId = maskId(id);

            bool update = isUpdate(con, trans, "tbl_data", myNewId);

            try
            {
                CryptHandler ch = new CryptHandler();

                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;
                myCommand.Transaction = trans;

                myCommand.CommandType = CommandType.Text;

                string passphrase = getPassPhrase();

                string sql = "";

                // OleDb binds parameters by position, not by name, so each branch adds them in the
                // order its placeholders appear: xml before id for UPDATE, and id before xml for
                // INSERT.
                if (update)
                {
                    // id=id leaves the key as it is; only the xml column takes a new value.
                    sql = "UPDATE tbl_data SET id=id, xml=@xml WHERE id = @id";

                    myCommand.Parameters.Add(new OleDbParameter("@xml", ch.doEncrypt(doc.InnerXml)));
                    myCommand.Parameters.Add(new OleDbParameter("@id", myNewId));
                }
                else
                {
                    sql = "INSERT INTO tbl_data (id, xml) VALUES (@id, @xml)";

                    myCommand.Parameters.Add(new OleDbParameter("@id", myNewId));
                    myCommand.Parameters.Add(new OleDbParameter("@xml", ch.doEncrypt(doc.InnerXml)));
                }

                myCommand.CommandText = sql;

                myCommand.ExecuteNonQuery();

                if (outerTransaction == null)
                {
                    myCommand.Transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                if (outerTransaction == null)
                {
                    trans.Rollback();
                }
                throw ex;
            }
            finally
            {
                if (outerCon == null)
                {
                    dcr.closeConnection(con);
                }
            }

            // The id is returned without braces: either the caller's value as given, or a new Guid
            // string in the same brace-less form that createResultList gives DatabaseId.
            return id;
        }

        /// <summary>
        /// Adds braces only when id does not already start with '{', so calling it twice is
        /// harmless: "abc" becomes "{abc}" and "{abc}" stays as it is. A null id throws, since
        /// StartsWith is called on it.
        /// </summary>
        public string maskId(string id)
        {
            if (!id.StartsWith("{"))
            {
                id = "{" + id + "}";
            }

            return id;
        }

        /// <summary>
        /// Returns true when tbl already has a row with this id. The query runs on the caller's
        /// connection and transaction, so rows written earlier in that transaction count. The table
        /// name goes into the SQL text directly because it cannot be passed as a parameter, and an
        /// empty id counts as a new row.
        /// </summary>
        private bool isUpdate(OleDbConnection con, OleDbTransaction trans, string tbl, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }

            bool erg = false;

            OleDbCommand selCmd = new OleDbCommand();
            selCmd.Connection = con;
            // OleDb refuses to run a command on a connection with a pending local transaction
            // unless the command is given that transaction.
            selCmd.Transaction = trans;

            selCmd.CommandText = "SELECT id FROM " + tbl + " WHERE id = @id";
            selCmd.Parameters.Add(new OleDbParameter("@id", maskId(id)));

            OleDbDataReader rdr = selCmd.ExecuteReader();

            erg = rdr.Read();

            rdr.Close();

            selCmd.Dispose();

            return erg;
        }

        /// <summary>
        /// Reads every tbl_users row and makes sure an administrator account is in the returned
        /// list, so the list is never empty. Each stored document needs a ./user/name element; a
        /// row without it throws on the InnerText access.
        /// </summary>
        public List<DbResultObject> getAllUsers(OleDbConnection outerCon = null, OleDbTransaction outerTrans = null)
        {
            string cmdText = "SELECT id, xml FROM tbl_users ";

            List<DbResultObject> erg = createResultList(cmdText, outerCon, outerTrans);

            bool hasAdmin = false;

            foreach (DbResultObject dro in erg)
            {
                // This match ignores case, so a stored "administrator" also counts and no extra
                // account is built.
                if (dro.Document.DocumentElement.SelectSingleNode("./user/name").InnerText.ToUpper().Equals("ADMINISTRATOR"))
                {
                    hasAdmin = true;
                    break;
                }
            }

            // If no administrator row exists, one is built in memory with full rights and an empty
            // password. Its DatabaseId is null, so it is stored only when writeAllUsers later
            // assigns it a new Guid.
            if (!hasAdmin)
            {
                XmlHandler xHdl = new XmlHandler();

                XmlDocument doc = xHdl.createEmptyDoc(MyConst.APP_NAME.Replace(" ", ""), MyConst.APP_VERSION, MyConst.APP_RELEASE);

                XmlNode userNode = doc.CreateElement("user");
                doc.DocumentElement.AppendChild(userNode);

                userNode.AppendChild(doc.CreateXmlNodeEx("name", "Administrator"));
                userNode.AppendChild(doc.CreateXmlNodeEx("password", ""));
                XmlNode rightsNode = userNode.AppendChild(doc.CreateXmlNodeEx("rights", ""));
                rightsNode.AppendChild(doc.CreateXmlNodeEx("backup", "true"));
                rightsNode.AppendChild(doc.CreateXmlNodeEx("restore", "true"));
                rightsNode.AppendChild(doc.CreateXmlNodeEx("see_all", "true"));

                erg.Add(new DbResultObject() { DatabaseId = null, Document = doc });
            }

            return erg;
        }

        /// <summary>
        /// Returns null when no user has that name. When no administrator row is stored, the
        /// in-memory administrator from getAllUsers can be returned here with a null DatabaseId.
        /// </summary>
        public DbResultObject getUser(string username)
        {
            // Unlike the check in getAllUsers, this match is case-sensitive and exact.
            // SingleOrDefault throws if two users share the name.
            return getAllUsers().SingleOrDefault(x => x.Document.DocumentElement.SelectSingleNode("./user/name").InnerText.Equals(username));
        }

        /// <summary>
        /// sql must select the id as column 0, read as a Guid, and the encrypted XML as column 1;
        /// the method returns one DbResultObject per row. DatabaseId comes from Guid.ToString(), so
        /// it is the 36-character form without braces, and maskId has to wrap it again before it is
        /// used in a query.
        /// </summary>
        private List<DbResultObject> createResultList(string sql, OleDbConnection outerCon = null, OleDbTransaction outerTrans = null)
        {
            List<DbResultObject> erg = new List<DbResultObject>();

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = (outerCon == null) ? dcr.createConnection() : outerCon;
            // When no outer transaction is given, one is begun on the connection used here, so the
            // command always runs with a transaction the connection knows about.
            OleDbTransaction trans = outerTrans == null ? con.BeginTransaction() : outerTrans;

            OleDbDataReader rdr = null;

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = con;
            myCommand.CommandText = sql;
            myCommand.Transaction = trans;

            try
            {
                CryptHandler ch = new CryptHandler();

                rdr = myCommand.ExecuteReader();

                while (rdr.Read())
                {
                    XmlDocument hlpDoc = new XmlDocument();
                    hlpDoc.LoadXml(ch.doDecrypt(rdr.GetString(1)));
                    DbResultObject dro = new DbResultObject() { DatabaseId = rdr.GetGuid(0).ToString(), Document = hlpDoc };
                    erg.Add(dro);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                // An outer connection is left open for its owner; only a connection opened here is
                // closed.
                if (outerCon == null)
                {
                    dcr.closeConnection(con);
                }
            }

            return erg;
        }

        /// <summary>
        /// Returns the single configuration document, or null when tbl_config has no row;
        /// writeConfig keeps at most one row there.
        /// </summary>
        public XmlDocument getConfig()
        {
            return getFromDb("SELECT id, xml FROM tbl_config ");
        }

        /// <summary>
        /// Returns the single license document, or null when tbl_liz is empty; writeLizenz keeps at
        /// most one row there.
        /// </summary>
        public XmlDocument getLizenz()
        {
            return getFromDb("SELECT id, xml FROM tbl_liz ");
        }

        /// <summary>
        /// sql must select id and then xml. Only the first row is read, and its column 1 is
        /// decrypted and loaded. Unlike createResultList this runs with no transaction and always
        /// on its own connection.
        /// </summary>
        private XmlDocument getFromDb(string sql)
        {
            XmlDocument erg = null;

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbDataReader rdr = null;

            try
            {
                CryptHandler ch = new CryptHandler();

                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;

                myCommand.CommandText = sql;

                rdr = myCommand.ExecuteReader();

                if (rdr.Read())
                {
                    erg = new XmlDocument();

                    string xmlEncrypted = rdr.GetString(1);

                    string xmlDecrypted = ch.doDecrypt(xmlEncrypted);

                    erg.LoadXml(xmlDecrypted);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                dcr.closeConnection(con);
            }

            return erg;
        }

        /// <summary>
        /// Replaces the whole content of tbl_config with this one document.
        /// </summary>
        public void writeConfig(XmlDocument doc)
        {
            writeToDb("tbl_config", doc);
        }

        /// <summary>
        /// Replaces the whole content of tbl_liz with this one document.
        /// </summary>
        public void writeLizenz(XmlDocument doc)
        {
            writeToDb("tbl_liz", doc);
        }

        /// <summary>
        /// Deletes every row of tbl and inserts doc under a new braced Guid in one transaction. A
        /// failure in either step rolls both back, so the old row stays in place.
        /// </summary>
        private void writeToDb(string tbl, XmlDocument doc)
        {
            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            CryptHandler ch = new CryptHandler();

            OleDbTransaction trans = con.BeginTransaction();

            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;
                myCommand.Transaction = trans;

                // hier alle bisherigen Konfigurationen rausnehmen
                myCommand.CommandText = "DELETE * FROM " + tbl + " ";
                myCommand.ExecuteNonQuery();

                string sqlCmd = "INSERT INTO " + tbl + "  (id, xml) VALUES (@id, @xml)";

                // A new id is made on every write, so the row's id changes each time the
                // configuration or license is saved.
                string myNewId = maskId(Guid.NewGuid().ToString());

                myCommand.Parameters.Add(new OleDbParameter("@id", myNewId));
                myCommand.Parameters.Add(new OleDbParameter("@xml", ch.doEncrypt(doc.InnerXml)));

                // The same command is reused for the INSERT. The DELETE had no parameters, so the
                // two just added belong to the INSERT alone.
                myCommand.CommandText = sqlCmd;
                myCommand.ExecuteNonQuery();

                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                dcr.closeConnection(con);
            }
        }

        /// <summary>
        /// Removes the tbl_data row with this id in its own transaction. A null or empty id returns
        /// without touching the database, and an id with no row deletes nothing and does not fail.
        /// </summary>
        public void deletePerson(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            string statement = "DELETE FROM tbl_data WHERE id = @id";

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbTransaction trans = con.BeginTransaction();

            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;
                myCommand.Transaction = trans;

                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = statement;

                myCommand.Parameters.Add(new OleDbParameter("@id", maskId(id)));

                myCommand.ExecuteNonQuery();
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                dcr.closeConnection(con);
            }
        }

        /// <summary>
        /// Rewrites tbl_users from the list: every row is deleted and each user is inserted again,
        /// all in one transaction, so users left out of the list are removed. A user without
        /// DatabaseId gets a new Guid, which is written back into the list object, so the caller
        /// sees the id after the call.
        /// </summary>
        public void writeAllUsers(List<DbResultObject> users)
        {
            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbTransaction trans = con.BeginTransaction();

            try
            {
                CryptHandler ch = new CryptHandler();

                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Transaction = trans;
                myCommand.Connection = con;
                myCommand.CommandType = CommandType.Text;

                myCommand.CommandText = "DELETE * FROM tbl_users";
                myCommand.ExecuteNonQuery();

                foreach (DbResultObject dro in users)
                {
                    // A fresh command per user starts with an empty parameter list, so each INSERT
                    // binds only its own two values.
                    myCommand = new OleDbCommand();
                    myCommand.Transaction = trans;
                    myCommand.Connection = con;
                    myCommand.CommandType = CommandType.Text;

                    if (string.IsNullOrEmpty(dro.DatabaseId))
                    {
                        dro.DatabaseId = Guid.NewGuid().ToString();
                    }

                    string id = maskId(dro.DatabaseId);

                    string sql = "INSERT INTO tbl_users (id, xml) VALUES (@id, @xml)";

                    myCommand.Parameters.Add(new OleDbParameter("@id", id));
                    myCommand.Parameters.Add(new OleDbParameter("@xml", ch.doEncrypt(dro.Document.InnerXml)));

                    myCommand.CommandText = sql;
                    myCommand.ExecuteNonQuery();
                }

                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                dcr.closeConnection(con);
            }
        }

        /// <summary>
        /// Reads the stored database version and release and compares them with the program's. An
        /// older database is upgraded and true is returned; a newer one shows an error message and
        /// returns false; equal numbers return true with nothing done.
        /// </summary>
        public bool doUpdateIfNeeded(double appVersionNumber, int appReleaseNumber, bool cameFromDataRestore = false)
        {
            double dbVersionNumber = 0;
            int dbReleaseNumber = 0;

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbDataReader rdr = null;

            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;

                // Both numbers are stored as text under a key in tbl_db_config. A missing key
                // leaves the number at 0, which makes any program version count as newer and
                // starts the upgrade.
                myCommand.CommandText = "SELECT my_value FROM tbl_db_config WHERE my_key = @my_key";
                myCommand.Parameters.Add(new OleDbParameter("@my_key", "db_version_number"));

                rdr = myCommand.ExecuteReader();

                if (rdr.Read())
                {
                    // The stored value is parsed with the current culture, and doUpdateDb writes it
                    // with ToString() in the current culture too, so the round trip depends on
                    // both running under the same decimal separator.
                    dbVersionNumber = double.Parse(rdr.GetString(0));
                }

                rdr.Close();

                // Clearing and re-adding the parameter reuses the same SELECT for the release key.
                myCommand.Parameters.Clear();

                myCommand.Parameters.Add(new OleDbParameter("@my_key", "db_release_number"));

                rdr = myCommand.ExecuteReader();

                if (rdr.Read())
                {
                    // int.Parse throws on a value that is not a whole number, and the error
                    // propagates after the reader and connection are closed in finally.
                    dbReleaseNumber = int.Parse(rdr.GetString(0));
                }

                rdr.Close();

                // Version is compared first, and release only when the versions are equal.
                // Example: program 1.3 R3 against database 1.1 R2 upgrades, while program 1.3 R1
                // against database 1.3 R3 counts as older and stops.
                if ((appVersionNumber > dbVersionNumber) ||
                    (appVersionNumber == dbVersionNumber && appReleaseNumber > dbReleaseNumber))
                {
                    doUpdateDb(appVersionNumber, dbVersionNumber, appReleaseNumber, dbReleaseNumber);

                    // After a data restore the report is skipped. Otherwise it is sent with the
                    // program's constant version and release strings, not the numbers passed in.
                    if (!cameFromDataRestore)
                    {
                        reportUpdateToServer(MyConst.APP_VERSION,
                                             MyConst.APP_RELEASE);
                    }
                }
                else if ((dbVersionNumber > appVersionNumber) ||
                    (appVersionNumber == dbVersionNumber && dbReleaseNumber > appReleaseNumber))
                {
                    // The message says the structure was created by a newer program, asks the user
                    // to check that every workstation runs the same version, and says the program
                    // will end; the caller gets false.
                    string msg = "Die Datenbankstruktur wurde mit einer neueren Programmversion ";
                    msg = msg + "erstellt. Bitte überprüfen Sie, ob auf allen Ihren Arbeitsplätzen die ";
                    msg = msg + "gleiche Version von " + MyConst.APP_NAME + " eingesetzt wird.\n\n";
                    msg = msg + "Das Programm wird beendet.";
                    MessageBox.Show(msg, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (rdr != null)
                    rdr.Close();
                dcr.closeConnection(con);
            }

            // Also reached when both versions are equal and nothing had to be done.
            return true;
        }

        /// <summary>
        /// Runs the needed upgrade steps, writes the program's version and release into
        /// tbl_db_config and saves every person again with new version attributes. Everything
        /// happens on one connection in one transaction that commits at the end, so a failure rolls
        /// back all of it.
        /// </summary>
        private void doUpdateDb(double appVersionNumber, double dbVersionNumber, int appReleaseNumber, int dbReleaseNumber)
        {
            OleDbCommand myCommand = new OleDbCommand();

            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbTransaction trans = con.BeginTransaction();

            try
            {
                myCommand.Connection = con;
                myCommand.Transaction = trans;

                myCommand.CommandType = CommandType.Text;

                // The steps must run in this order. Each block sets dbVersionNumber and
                // dbReleaseNumber to the level it reached, so the next block's condition sees it
                // and a db at 0.9 R1 runs through every later step in one call.
                if (dbVersionNumber == 0.9 && dbReleaseNumber == 1)
                {
                    // From 0.9 R1 the database moves straight to 1.0 R2.
                    doUpdateFrom0901To0902(con, trans);
                    dbVersionNumber = 1.0;
                    dbReleaseNumber = 2;
                }

                if (dbVersionNumber == 1.0 && dbReleaseNumber < 3)
                {
                    doUpdateFrom1002To1003(con, trans);
                    dbVersionNumber = 1.0;
                    dbReleaseNumber = 3;
                }

                if (dbVersionNumber == 1.0 && dbReleaseNumber < 4)
                {
                    doUpdateFrom1003To1004(con, trans);
                    dbVersionNumber = 1.0;
                    dbReleaseNumber = 4;
                }

                // From 1.0 R4 the database moves to 1.1 R1. This step only informs the user and
                // changes no data.
                if (dbVersionNumber == 1.0 && dbReleaseNumber == 4)
                {
                    doUpdateFrom1004To1101(con, trans);
                    dbVersionNumber = 1.1;
                    dbReleaseNumber = 1;
                }

                // Every database at 1.1 gets the repair check, whatever its release, before the
                // 1.1 steps run.
                if (dbVersionNumber == 1.1)
                {
                    doCheckForMissingUpdatesIntern(con, trans);
                }

                if (dbVersionNumber == 1.1 && dbReleaseNumber < 2)
                {
                    doUpdateFrom1101To1102(con, trans);
                    dbVersionNumber = 1.1;
                    dbReleaseNumber = 2;
                }

                if (dbVersionNumber == 1.1 && dbReleaseNumber == 2)
                {
                    doUpdateFrom1102To1201(con, trans);
                    dbVersionNumber = 1.2;
                    dbReleaseNumber = 1;
                }

                // This step tests a range rather than one level: any database below 1.3, including
                // the 1.2 reached above, and 1.3 below R3, is moved to 1.3 R3.
                if (dbVersionNumber < 1.3 || (dbVersionNumber == 1.3 && dbReleaseNumber < 3))
                {
                    doUpdateTo130_R3(con, trans);
                    dbVersionNumber = 1.3;
                    dbReleaseNumber = 3;
                }

                // Parameters are bound in the order they are added, first my_value and then
                // my_key; their names play no part in OleDb.
                string sql = "UPDATE tbl_db_config SET my_value=@my_value WHERE my_key=@my_key";
                myCommand.CommandText = sql;

                myCommand.Parameters.Clear();

                myCommand.Parameters.Add(new OleDbParameter("@my_value", appVersionNumber.ToString()));
                myCommand.Parameters.Add(new OleDbParameter("@id_key", "db_version_number"));

                myCommand.ExecuteNonQuery();

                myCommand.Parameters.Clear();

                // The release number is written the same way, as text under its own key.
                myCommand.Parameters.Add(new OleDbParameter("@my_value", appReleaseNumber.ToString()));
                myCommand.Parameters.Add(new OleDbParameter("@id_key", "db_release_number"));

                myCommand.ExecuteNonQuery();

                // am Ende wird die Versionsnummer des Dokument zu MyConst.APP_VERSION gemacht und
                // gespeichert
                List<DbResultObject> pers = getAllPersonen(null, null, con, trans);

                foreach (DbResultObject dro in pers)
                {
                    dro.Document.DocumentElement.SetAttribute("release", "1");
                    dro.Document.DocumentElement.SetAttribute("version", MyConst.APP_VERSION);

                    // With the outer connection and transaction, savePerson neither commits nor
                    // closes; the commit below covers all rows at once.
                    savePerson(dro.Document, dro.DatabaseId, con, trans);
                }

                // Committing here makes the upgrade steps, the version keys and the re-saved
                // persons take effect together.
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                dcr.closeConnection(con);
            }
        }

        /// <summary>
        /// Applies the 1.0.3 and 1.0.4 steps again when their traces are missing and returns how
        /// many ran, from 0 to 2. Both run on one connection, and the transaction commits only
        /// after both checks are done.
        /// </summary>
        public int doCheckForMissingUpdates()
        {
            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbTransaction trans = con.BeginTransaction();

            try
            {
                int applied = 0;

                List<DbResultObject> users = getAllUsers(con, trans);
                // users[0] always exists, because getAllUsers adds an in-memory administrator to
                // an empty list. Only this first user's rights are checked, and the result decides
                // for all users.
                if (users[0].Document.DocumentElement.SelectSingleNode("./user/rights/backup") == null)
                {
                    doUpdateFrom1002To1003(con, trans);
                    applied++;
                }

                // The three pauses add three seconds to every call, whether or not a step ran.
                Thread.Sleep(1000);

                // The 1.0.4 step counts as done once the external users file exists.
                if (!(new RestoreFromExternHandler()).doExternUsersFileExist())
                {
                    doUpdateFrom1003To1004(con, trans);
                    applied++;
                }

                Thread.Sleep(1000);

                Thread.Sleep(1000);

                trans.Commit();

                return applied;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                dcr.closeConnection(con);
            }
        }

        /// <summary>
        /// Makes the same two checks as doCheckForMissingUpdates, but inside the caller's
        /// transaction, with no pauses and no count. It never commits; the caller does.
        /// </summary>
        private void doCheckForMissingUpdatesIntern(OleDbConnection con, OleDbTransaction trans)
        {
            try
            {
                List<DbResultObject> users = getAllUsers(con, trans);
                if (users[0].Document.DocumentElement.SelectSingleNode("./user/rights/backup") == null)
                {
                    doUpdateFrom1002To1003(con, trans);
                }

                if (!(new RestoreFromExternHandler()).doExternUsersFileExist())
                {
                    doUpdateFrom1003To1004(con, trans);
                }
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Encodes the text's UTF-8 bytes as Base64.
        /// </summary>
        public string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Reverses Base64Encode; Convert.FromBase64String throws a FormatException on text that is
        /// not valid Base64.
        /// </summary>
        public string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        public void compactAndRepair()
        {
            // The live file is copied to a temp file, compacted into a second temp file, and that
            // file replaces the original. Any error is swallowed; if the original is gone by then,
            // its first copy is put back. Both temp files are removed afterwards either way.
            string tempFile = Path.Combine(Sys.getDataPath(), MyConst.DB_TEMP_FILE);
            // This method works on MyGlobal.dbFilename and the data path from Sys, not on the
            // _filename given to the constructor.
            string compactFile = Path.Combine(Sys.getDataPath(), MyConst.DB_COMPACT_FILE);

            try
            {
                // The JRO JetEngine COM object is created from its class id at runtime.
                JRO.JetEngine jetEngine = (JRO.JetEngine)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("DE88C160-FF2C-11D1-BB6F-00C04FAE22DA")));

                // Both connection strings use the same database password, decrypted from
                // MyGlobal.dmfk with getPassPhrase. The destination string also sets the engine
                // type for the new file.
                string sourceConnection = "PROVIDER=MICROSOFT.ACE.OLEDB.12.0;DATA SOURCE=" + tempFile + ";JET OLEDB:DATABASE Password =\"" + Crypter.Decrypt(MyGlobal.dmfk, getPassPhrase()) + "\";";
                string destinationConnection = "PROVIDER=MICROSOFT.ACE.OLEDB.12.0;DATA SOURCE=" + compactFile + ";JET OLEDB:DATABASE PASSWORD =\"" + Crypter.Decrypt(MyGlobal.dmfk, getPassPhrase()) + "\";Jet OLEDB:Engine Type=5";

                if (File.Exists(tempFile))
                {
                    File.Delete(tempFile);
                }
                // The compaction reads this copy, never the live file itself.
                File.Copy(MyGlobal.dbFilename, tempFile);

                // compactFile is removed first so that the compaction writes a new file.
                if (File.Exists(compactFile))
                {
                    File.Delete(compactFile);
                }

                jetEngine.CompactDatabase(sourceConnection, destinationConnection);

                // Between this delete and the copy the live file is missing. If the copy fails,
                // the catch block restores the file from tempFile.
                File.Delete(MyGlobal.dbFilename);
                File.Copy(compactFile, MyGlobal.dbFilename);
            }
            catch (Exception)
            {
                if (!File.Exists(MyGlobal.dbFilename) && File.Exists(tempFile))
                {
                    File.Copy(tempFile, MyGlobal.dbFilename);
                }
            }

            if (File.Exists(compactFile))
            {
                File.Delete(compactFile);
            }

            if (File.Exists(tempFile))
            {
                File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Returns the first visible person whose document contains a person/vertrag element with
        /// this id attribute, or null when none does. The id is inserted into the XPath text as it
        /// is, and persons are searched in load order after the checkSeeAll pass.
        /// </summary>
        public DbResultObject getPersonWithVertrag(string id)
        {
            DbResultObject erg = null;

            List<DbResultObject> pers = getAllPersonen(null, null, null, null, true);

            foreach (DbResultObject dro in pers)
            {
                XmlNode vertrag = dro.Document.DocumentElement.SelectSingleNode("./person/vertrag[@id='" + id + "']");
                if (vertrag != null)
                {
                    erg = dro;
                    break;
                }
            }

            return erg;
        }

        /// <summary>
        /// Deletes every row of tbl_data, tbl_config, tbl_users and tbl_liz in one transaction.
        /// tbl_db_config is left alone, so the stored database version stays.
        /// </summary>
        public void INTERN_doEmptyDatabase()
        {
            DbConnectionCreator dcr = new DbConnectionCreator(_filename);
            OleDbConnection con = dcr.createConnection();

            OleDbTransaction trans = con.BeginTransaction();

            try
            {
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = con;
                myCommand.Transaction = trans;
                myCommand.CommandType = CommandType.Text;

                myCommand.CommandText = "DELETE FROM tbl_data";
                // ExecuteNonQuery returns the number of deleted rows, which is printed to the
                // console for each table.
                Console.WriteLine(myCommand.ExecuteNonQuery().ToString() + " Vertragsnehmer gelöscht");

                myCommand.CommandText = "DELETE FROM tbl_config";
                Console.WriteLine(myCommand.ExecuteNonQuery().ToString() + " Konfigurationen gelöscht");

                myCommand.CommandText = "DELETE FROM tbl_users";
                Console.WriteLine(myCommand.ExecuteNonQuery().ToString() + " Benutzer gelöscht");

                myCommand.CommandText = "DELETE FROM tbl_liz";
                Console.WriteLine(myCommand.ExecuteNonQuery().ToString() + " Lizenzen gelöscht");
                trans.Commit();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                dcr.closeConnection(con);
            }
        }

        /// <summary>
        /// Reports the installed version and release together with the license key to the license
        /// web service. The timeout is 3000 ms, and any error, such as no network, is swallowed so
        /// the upgrade is never stopped by it.
        /// </summary>
        private void reportUpdateToServer(string appVersion, string appRelease)
        {
            try
            {
                VvwLiz service = new WebserviceHelper().createService(false);
                service.Timeout = 3000;
                service.reportUpdateInstallation("YOUR-APP-ID", appVersion, appRelease, MyGlobal.Lizenz.Lizenz.LizKey);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For every contract with basisdaten/ablauf, the element is renamed to kuendigung_zum with
        /// the same content, and only changed persons are saved, inside the caller's transaction.
        /// </summary>
        private void doUpdateFrom0901To0902(OleDbConnection con, OleDbTransaction trans)
        {
            List<DbResultObject> pers = getAllPersonen(null, null, con, trans);

            foreach (DbResultObject dro in pers)
            {
                List<XmlNode> vertraege = dro.Document.DocumentElement.SelectNodes("./person/vertrag").SortByAttribute("pos", eSortDirection.eAscending);

                bool changed = false;

                foreach (XmlNode vertrag in vertraege)
                {
                    XmlNode ablauf = vertrag.SelectSingleNode("./basisdaten/ablauf");
                    if (ablauf != null)
                    {
                        changed = true;

                        XmlNode basisdaten = vertrag.SelectSingleNode("./basisdaten");
                        // The new element is appended at the end of basisdaten before the old one
                        // is removed, so the value ends up in last position.
                        basisdaten.AppendChild(dro.Document.CreateXmlNodeEx("kuendigung_zum", ablauf.InnerXml));
                        basisdaten.RemoveChild(ablauf);
                    }
                }

                if (changed)
                {
                    savePerson(dro.Document, dro.DatabaseId, con, trans);
                }
            }
        }

        /// <summary>
        /// Adds backup and restore rights to every user, removes last_category from the configured
        /// users, renames old contract types and moves mobile and internet data fields to new
        /// element names. Persons are saved inside the caller's transaction.
        /// </summary>
        private void doUpdateFrom1002To1003(OleDbConnection con, OleDbTransaction trans)
        {
            List<DbResultObject> users = getAllUsers(con, trans);

            foreach (DbResultObject dro in users)
            {
                XmlNode userNode = dro.Document.DocumentElement.SelectSingleNode("./user");
                // A new rights node is appended without checking for an existing one, so this step
                // must run only when the version or the missing backup right calls for it.
                XmlNode rightsNode = userNode.AppendChild(dro.Document.CreateXmlNodeEx("rights", ""));
                rightsNode.AppendChild(dro.Document.CreateXmlNodeEx("backup", "false"));
                rightsNode.AppendChild(dro.Document.CreateXmlNodeEx("restore", "false"));

                // Here the name must match exactly, including case, unlike the ToUpper check in
                // getAllUsers.
                if (userNode.SelectSingleNode("./name").InnerText.Equals("Administrator"))
                {
                    rightsNode.SelectSingleNode("./backup").InnerText = "true";
                    rightsNode.SelectSingleNode("./restore").InnerText = "true";
                }
            }

            // writeAllUsers and the writeConfig below open their own connections and commit
            // separately from con and trans. If no administrator was stored, the in-memory one
            // from getAllUsers is inserted here with a new id.
            writeAllUsers(users);

            // getConfig also reads on its own connection; when there is no configuration row, the
            // cleanup is skipped.
            XmlDocument config = getConfig();
            if (config != null)
            {
                XmlNode usersNode = config.DocumentElement.SelectSingleNode("./configuration/settings/users");
                if (usersNode != null)
                {
                    foreach (XmlNode userNode in usersNode.SelectNodes("./user"))
                    {
                        XmlNode lastCategory = userNode.SelectSingleNode("./last_category");
                        if (lastCategory != null)
                        {
                            userNode.RemoveChild(lastCategory);
                        }
                    }
                }

                writeConfig(config);
            }

            // Maps old type names to enum values; the new name written into the attribute is the
            // enum member's name from ToString().
            Dictionary<string, MyEnums.EnumItemType> renamedTypes = new Dictionary<string, MyEnums.EnumItemType>()
            {
                { "eKfzHaftpflichtversicherung", MyEnums.EnumItemType.eKfzVersicherung },
                { "ePrivathaftpflichtversicherung", MyEnums.EnumItemType.eHaftpflichtversicherungPrivat },
                { "eAuslandskrankenversicherung", MyEnums.EnumItemType.eKrankenversicherungAusland },
                { "eGesetzlicheKrankenversicherung", MyEnums.EnumItemType.eKrankenversicherungGesetzlich },
                { "ePrivateKrankenversicherung", MyEnums.EnumItemType.eKrankenversicherungPrivat },
                { "eUnfallversicherung", MyEnums.EnumItemType.eUnfallversicherungPrivat },
                { "eSonstigesFreizeitAbo", MyEnums.EnumItemType.eSonstigeMitgliedschaft },
                { "eSonstigerEnergievertrag", MyEnums.EnumItemType.eSonstigerVersorgungsvertrag },
                { "eRentnerausweis", MyEnums.EnumItemType.eRentenausweis }
            };

            List<DbResultObject> pers = getAllPersonen(null, null, con, trans);

            foreach (DbResultObject dro in pers)
            {
                List<XmlNode> vertraege = dro.Document.DocumentElement.SelectNodes("./person/vertrag").SortByAttribute("pos", eSortDirection.eAscending);

                bool changed = false;

                foreach (XmlNode vertrag in vertraege)
                {
                    // art keeps the value read before any rename for the whole loop body, so the
                    // contract-type checks below use the old name.
                    string art = vertrag.GetAttributeValueAsString("art");

                    if (renamedTypes.ContainsKey(art))
                    {
                        vertrag.Attributes["art"].Value = renamedTypes[art].ToString();
                        changed = true;
                    }

                    if (art.Equals("eMobilvertrag"))
                    {
                        XmlNode basisdaten = vertrag.SelectSingleNode("./basisdaten");
                        string inner = basisdaten.InnerXml;
                        // Renaming by text replacement on InnerXml changes both opening and
                        // closing tags. Setting InnerXml rebuilds basisdaten's children, which is
                        // why telefonnummer is looked up only afterwards.
                        inner = inner.Replace("<datengeschwindigkeit", "<mobil_datengeschwindigkeit");
                        inner = inner.Replace("</datengeschwindigkeit", "</mobil_datengeschwindigkeit");
                        inner = inner.Replace("<datenvolumen", "<mobil_datenvolumen");
                        inner = inner.Replace("</datenvolumen", "</mobil_datenvolumen");
                        basisdaten.InnerXml = inner;
                        changed = true;

                        XmlNode telefon = basisdaten.SelectSingleNode("./telefonnummer");
                        if (telefon != null)
                        {
                            if (!string.IsNullOrEmpty(telefon.InnerText))
                            {
                                // A non-empty phone number moves into a telefonnummern list on the
                                // contract itself, as entry pos 1 with art item Mobilnummer. An
                                // empty number creates no list, but the old element is removed
                                // either way.
                                XmlNode telefonnummern = dro.Document.CreateXmlNodeEx("telefonnummern", "");
                                vertrag.AppendChild(telefonnummern);

                                string liste = telefonnummern.InnerXml;
                                liste = liste + "<liste> <telefonnummer pos=\"1\">";
                                liste = liste + "<art item=\"Mobilnummer\">0</art>";
                                liste = liste + "<telefonnummer>" + telefon.InnerText + "</telefonnummer>";
                                liste = liste + "<bemerkung></bemerkung>";
                                liste = liste + "</telefonnummer> </liste>";
                                telefonnummern.InnerXml = liste;
                            }

                            basisdaten.RemoveChild(telefon);
                        }
                    }

                    if (art.Equals("eTelefonInternet"))
                    {
                        // Internet contracts get the same renaming with the internet_ prefix; they
                        // have no phone number move.
                        XmlNode basisdaten = vertrag.SelectSingleNode("./basisdaten");
                        string inner = basisdaten.InnerXml;
                        inner = inner.Replace("<datengeschwindigkeit", "<internet_datengeschwindigkeit");
                        inner = inner.Replace("</datengeschwindigkeit", "</internet_datengeschwindigkeit");
                        inner = inner.Replace("<datenvolumen", "<internet_datenvolumen");
                        inner = inner.Replace("</datenvolumen", "</internet_datenvolumen");
                        basisdaten.InnerXml = inner;
                        changed = true;
                    }
                }

                if (changed)
                {
                    savePerson(dro.Document, dro.DatabaseId, con, trans);
                }
            }
        }

        /// <summary>
        /// Creates the external users file. doCheckForMissingUpdates later tests whether that file
        /// exists to decide if this step is still needed.
        /// </summary>
        private void doUpdateFrom1003To1004(OleDbConnection con, OleDbTransaction trans)
        {
            (new RestoreFromExternHandler()).createExternUsersFile();
        }

        /// <summary>
        /// Changes no data. For licenses of type eMandant it shows a notice that the license type
        /// has been renamed, and if the user answers yes it opens an explanation page in the
        /// default browser.
        /// </summary>
        private void doUpdateFrom1004To1101(OleDbConnection con, OleDbTransaction trans)
        {
            if (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant)
            {
                string msg = "Business heißt jetzt Mandant\n\n";
                msg = msg + "Die bisherige Business - Version wird ab sofort umbenannt in Mandant - Version.\n";
                msg = msg + "Ihre Version ist – wie bisher – eine mandantenfähige Version zur Verwaltung der Vertragsdaten für Ihre Kunden. \n";
                msg = msg + "Sie verwalten weiterhin damit unbegrenzt viele Verträge für beliebig viele Kunden.\n";
                msg = msg + "Es hat sich nur der Name geändert.\n\n";
                msg = msg + "Weiterführende Erläuterungen hierzu finden Sie auf unserer Homepage.\n\n";
                msg = msg + "Dürfen wir Sie direkt zu den Erläuterungen weiterleiten?";

                if (MessageBox.Show(msg, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    Process.Start("https://vvw.example/business-ist-mandant/");
                }
            }
        }

        /// <summary>
        /// Replaces each non-empty file_document_store value with its file name alone, so
        /// "dir\sub\a.pdf" becomes "a.pdf". Only changed persons are saved.
        /// </summary>
        private void doUpdateFrom1101To1102(OleDbConnection con, OleDbTransaction trans)
        {
            List<DbResultObject> pers = getAllPersonen(null, null, con, trans);

            foreach (DbResultObject dro in pers)
            {
                XmlNodeList stores = dro.Document.DocumentElement.SelectNodes("//file_document_store");

                bool changed = false;

                foreach (XmlNode store in stores)
                {
                    if (!string.IsNullOrEmpty(store.InnerText))
                    {
                        changed = true;
                        store.InnerText = new FileInfo(store.InnerText).Name;
                    }
                }

                if (changed)
                {
                    savePerson(dro.Document, dro.DatabaseId, con, trans);
                }
            }
        }

        /// <summary>
        /// Gives every user a see_all right set to true and marks every person with
        /// user="Administrator", then saves all of them. Users go through writeAllUsers on its own
        /// connection, and persons through savePerson in the caller's transaction.
        /// </summary>
        private void doUpdateFrom1102To1201(OleDbConnection con, OleDbTransaction trans)
        {
            List<DbResultObject> users = getAllUsers(con, trans);

            foreach (DbResultObject dro in users)
            {
                XmlNode rightsNode = dro.Document.DocumentElement.SelectSingleNode("./user/rights");
                rightsNode.AppendChild(dro.Document.CreateXmlNodeEx("see_all", bool.TrueString));
            }

            writeAllUsers(users);

            List<DbResultObject> pers = getAllPersonen(null, null, con, trans);

            foreach (DbResultObject dro in pers)
            {
                // Attributes.Append replaces an existing attribute of the same name, so a person
                // that already had a user attribute ends up with Administrator as well.
                dro.Document.DocumentElement.SelectSingleNode("./person").Attributes.Append(dro.Document.CreateAttributeEx("user", "Administrator"));
                savePerson(dro.Document, dro.DatabaseId, con, trans);
            }
        }

        /// <summary>
        /// Adds 1 to the stored blutgruppe and rhesusfaktor numbers of every eImpfbuch contract.
        /// Running it again would shift them once more, which is why doUpdateDb runs it only below
        /// 1.3 R3.
        /// </summary>
        private void doUpdateTo130_R3(OleDbConnection con, OleDbTransaction trans)
        {
            List<DbResultObject> pers = getAllPersonen(null, null, con, trans);

            foreach (DbResultObject dro in pers)
            {
                List<XmlNode> impfbuecher = dro.Document.DocumentElement.SelectNodes("./person/vertrag[@art='eImpfbuch']").SortByAttribute("pos", eSortDirection.eAscending);

                bool changed = false;

                foreach (XmlNode impfbuch in impfbuecher)
                {
                    XmlNode blutgruppe = impfbuch.SelectSingleNode("./blutgruppe");
                    if (blutgruppe != null)
                    {
                        changed = true;

                        // Example: stored values 0 and 1 become 1 and 2.
                        blutgruppe.SelectSingleNode("./blutgruppe").InnerText = (blutgruppe.SelectSingleNode("./blutgruppe").InnerTextAsInt() + 1).ToString();
                        blutgruppe.SelectSingleNode("./rhesusfaktor").InnerText = (blutgruppe.SelectSingleNode("./rhesusfaktor").InnerTextAsInt() + 1).ToString();
                    }
                }

                if (changed)
                {
                    savePerson(dro.Document, dro.DatabaseId, con, trans);
                }
            }
        }

        /// <summary>
        /// Pairs a table row's id with its decrypted XML. DatabaseId is brace-less when read by
        /// createResultList, and null for the in-memory administrator until writeAllUsers assigns
        /// one.
        /// </summary>
        public class DbResultObject
        {
            public string DatabaseId { get; set; }

            public XmlDocument Document { get; set; }
        }

        /// <summary>
        /// One appointment taken from a termin node, carrying the display texts of its person and
        /// contract and a reference to the source node.
        /// </summary>
        public class TerminObject : IComparable
        {
            public string DatabaseId { get; set; }

            public int Datum { get; set; }

            public int Uhrzeit { get; set; }

            public string Person { get; set; }

            public string Vertrag { get; set; }

            public string OwnName { get; set; }

            public string RegularPart { get; set; }

            public string Bezeichnung { get; set; }

            public string Bemerkung { get; set; }

            public string Prioritaet { get; set; }

            public int Pos { get; set; }

            public int ReminderDatum { get; set; }

            public bool isExecuted { get; set; }

            public string Erinnerung { get; set; }

            public MyEnums.EnumItemType ItemType { get; set; }

            public XmlNode Node { get; set; }

            /// <summary>
            /// Orders by Datum and then by Uhrzeit, the same order getAllTermine's sort key
            /// produces. Passing anything other than a TerminObject makes the cast throw.
            /// </summary>
            public int CompareTo(object obj)
            {
                TerminObject termin = (TerminObject)obj;

                int erg = this.Datum.CompareTo(termin.Datum);

                if (erg == 0)
                {
                    return this.Uhrzeit.CompareTo(termin.Uhrzeit);
                }

                return erg;
            }

            /// <summary>
            /// Fills every property from the termin node n and its owning document; dbId is stored
            /// as given. A missing child element or attribute throws on access.
            /// </summary>
            public void fillFromNode(XmlNode n, string dbId)
            {
                TextComposer txt = new TextComposer();
                MapHelper mh = new MapHelper();

                this.DatabaseId = dbId;
                this.Node = n;

                this.Datum = Sys.Date2Int(n.SelectSingleNode("./datum").InnerText);
                this.Uhrzeit = Sys.Time2Int(n.SelectSingleNode("./uhrzeit").InnerText);

                this.Person = txt.composePerson(n.OwnerDocument.DocumentElement.SelectSingleNode("./person"));

                // A termin whose great-grandparent is a vertrag element belongs to that contract.
                // Any other termin counts as a person appointment, with empty contract texts and
                // OwnName left unset.
                if (n.ParentNode.ParentNode.ParentNode.Name.Equals("vertrag"))
                {
                    XmlNode vertrag = n.ParentNode.ParentNode.ParentNode;
                    // itemtype is read as an integer and cast to the enum; a missing attribute or
                    // a non-numeric value throws.
                    MyEnums.EnumItemType itype = (MyEnums.EnumItemType)(int.Parse(vertrag.Attributes["itemtype"].Value));
                    this.ItemType = itype;
                    this.Vertrag = mh.mapItemTypeToString(itype);

                    TextComposer.ComposeReturnObject cro = txt.composeVertrag(vertrag, itype, false, false);

                    this.RegularPart = cro.RegularPartWithExtraTrim;
                    this.OwnName = cro.OwnName;
                }
                else
                {
                    this.Vertrag = "";
                    this.RegularPart = "";
                    this.ItemType = MyEnums.EnumItemType.ePerson;
                }

                this.Bezeichnung = n.SelectSingleNode("./bezeichnung").InnerText;
                this.Bemerkung = n.SelectSingleNode("./bemerkung").InnerText;
                // Priority and reminder take the value of the element's item attribute, not the
                // element text.
                this.Prioritaet = n.SelectSingleNode("./prioritaet").Attributes["item"].Value;
                this.Pos = int.Parse(n.Attributes["pos"].Value);
                this.ReminderDatum = n.SelectSingleNode("./datum_reminder").InnerTextAsInt();
                this.Erinnerung = n.SelectSingleNode("./erinnerung").Attributes["item"].Value;
                this.isExecuted = n.SelectSingleNode("./is_executed").InnerTextAsBool();
            }
        }

        /// <summary>
        /// Sorts persons by the text TextComposer composes for each one, used by
        /// getAllPersonenSorted when the user has no stored order.
        /// </summary>
        public class MyPersonenComparer : IComparer<DbHandler.DbResultObject>
        {
            /// <summary>
            /// The initial instance is replaced by the one passed to the public constructor.
            /// </summary>
            private TextComposer _tcomp = new TextComposer();

            private MyPersonenComparer()
                : base()
            {
            }

            public MyPersonenComparer(TextComposer tcomp)
                : this()
            {
                _tcomp = tcomp;
            }

            public int Compare(DbHandler.DbResultObject x, DbHandler.DbResultObject y)
            {
                // Uses the first child node of each document element as the person node.
                // string.CompareTo compares by the current culture, so the order can differ
                // between regional settings.
                return _tcomp.composePerson(x.Document.DocumentElement.ChildNodes[0]).CompareTo(_tcomp.composePerson(y.Document.DocumentElement.ChildNodes[0]));
            }
        }

        /// <summary>
        /// Selects which termin nodes getAllTermine returns; eAll adds no reminder filter.
        /// </summary>
        public enum EnumTermine
        {
            eAll,
            eReminderAll,
            eReminderOnlyToday,
            eReminderOnlyTodayAndFuture,
            eReminderDateReached
        }
    }
}
