// Stand-in for the Malibu platform's server library (MalibuSrv). There is no SQL Server here:
// a session keeps a journal, a text file per database in the log folder, to which every
// statement, script, setting, restructuring and message handed to it is appended in order.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Security.Principal;
using GenTools;

namespace MalibuSrv
{
    public delegate void SimpleStringMessageDelegate(string text);

    public class DatabaseConnectInfo
    {
        public string ConnectionString { get; set; }
        public string DatabaseTitle { get; set; }
    }

    public class Host
    {
        public int ID { get; set; }
    }

    public class UserSession
    {
        private static readonly object _lock = new object();

        public DatabaseConnectInfo DbInfo { get; private set; }

        public Host ThisHost { get; } = new Host();

        public void OpenWithException(DatabaseConnectInfo info, string login, string pass)
        {
            DbInfo = info;
            Journal("-- вход: " + login);
        }

        public void OpenWithException(DatabaseConnectInfo info, WindowsIdentity identity)
        {
            DbInfo = info;
            Journal("-- вход: " + identity.Name);
        }

        public void ExecSqlNonQuery(string sql)
        {
            Journal(sql);
        }

        /// <summary>
        /// There is no server to query, so there is no answer.
        /// </summary>
        public object ExecSqlScalar(string sql)
        {
            Journal(sql);
            return null;
        }

        public SqlConnection GetConnection()
        {
            return new SqlConnection(DbInfo.ConnectionString);
        }

        internal void Journal(string text)
        {
            Journal(DbInfo.ConnectionString, text);
        }

        /// <summary>
        /// The journal of a database is named after the catalog of its connection string.
        /// </summary>
        internal static void Journal(string connectionString, string text)
        {
            string file = Path.Combine(Log.LogPath, new SqlConnectionStringBuilder(connectionString).InitialCatalog + ".journal.txt");
            lock (_lock)
            {
                if (Log.LogPath != "")
                    Directory.CreateDirectory(Log.LogPath);
                File.AppendAllText(file, text + Environment.NewLine);
            }
        }
    }

    public enum UserSettingType
    {
        Project
    }

    public class UserSettings
    {
        private UserSession _session;

        public UserSettings(UserSession session)
        {
            _session = session;
        }

        public void SetSettingAdmin(Guid userGuid, Guid groupGuid, UserSettingType type, string name, string value)
        {
            _session.Journal("-- настройка " + type + " " + name + " = " + value);
        }
    }

    public static class SqlScriptHelper
    {
        public static void ExecuteScript(SqlConnection connection, string script)
        {
            UserSession.Journal(connection.ConnectionString, script);
        }
    }
}

namespace MalibuSrv.Exceptions
{
    public class UserSessionAuthFail : Exception { }

    public class UserSessionServerError : Exception { }

    public class UserSessionOpenError : Exception { }

    public class UserSessionDuplicateUser : Exception { }
}

namespace MalibuSrv.Restruct
{
    public class RestructPackage
    {
        private string _file;
        private UserSession _session;
        private SimpleStringMessageDelegate _messenger;
        private byte[] _data;

        public RestructPackage(string file, UserSession session, SimpleStringMessageDelegate messenger)
        {
            _file = file;
            _session = session;
            _messenger = messenger;
        }

        public string Log { get; private set; }

        /// <summary>
        /// Throws when the restructuring file is missing.
        /// </summary>
        public void Load()
        {
            _data = File.ReadAllBytes(_file);
        }

        public bool Restruct()
        {
            Log = "-- реструктуризация: " + Path.GetFileName(_file) + ", " + _data.Length + " байт";
            _session.Journal(Log);
            _messenger(Log);
            return true;
        }
    }
}
