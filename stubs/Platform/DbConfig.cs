// Stand-in for the Malibu platform's connection list (DbConfig): connections.config, a plain
// XML list of title, connection string, login and password. The sign-in dialog is not rebuilt.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Xml;

namespace DbConfig
{
    public class DBConnectInfo
    {
        public string DatabaseTitle { get; set; }
        public string ConnectionString { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
    }

    public class ConfigMng
    {
        private List<DBConnectInfo> _infos = new List<DBConnectInfo>();

        public List<DBConnectInfo> DBConnectInfoCollection
        {
            get { return _infos; }
        }

        public int Count
        {
            get { return _infos.Count; }
        }

        public void Load(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            _infos.Clear();
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Connection"))
            {
                DBConnectInfo info = new DBConnectInfo();
                info.DatabaseTitle = e.GetAttribute("Title");
                info.ConnectionString = e.GetAttribute("ConnectionString");
                info.Login = e.GetAttribute("Login");
                info.Password = e.GetAttribute("Password");
                _infos.Add(info);
            }
        }
    }

    public delegate void ConnectionFeedBack(string name, object sender, object[] par);

    /// <summary>
    /// The sign-in dialog: here it takes the first connection of the file, as if the user chose it.
    /// </summary>
    public class _dbConfig
    {
        public ConnectionFeedBack _tryOpenConnectionFeedBack;

        public string Window_text;

        public void GetDbInfo2(string file, out bool isWinAuth, out string DBServerInstance, out string DBName,
            out string Login, out string Pass, out string AuthServerWeb)
        {
            isWinAuth = false;
            DBServerInstance = DBName = Login = Pass = AuthServerWeb = "";
            ConfigMng mng = new ConfigMng();
            if (File.Exists(file))
                mng.Load(file);
            if (mng.Count == 0)
                return;
            DBConnectInfo info = mng.DBConnectInfoCollection[0];
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(info.ConnectionString);
            DBServerInstance = builder.DataSource;
            DBName = builder.InitialCatalog;
            Login = info.Login;
            Pass = info.Password;
            // The layout the feedback reads: { { title shown, can open, connection string, login,
            // password, web auth server, database title }, result code }.
            object[] par = new object[] { new object[] { Window_text, true, info.ConnectionString, Login, Pass, AuthServerWeb, info.DatabaseTitle }, 0 };
            if (_tryOpenConnectionFeedBack != null)
                _tryOpenConnectionFeedBack("TryOpenConnection", this, par);
        }
    }
}
