/*
 * Holds one host's update settings and persists them as HostSettings.xml in machine-wide isolated
 * storage, through XmlSerializer, in TryLoad and TrySave. The same object lazily opens database
 * sessions for the work base, the view base and every entry in connections.config. Each connection
 * first tries a silent login with credentials read from the target database and falls back to an
 * interactive dialog. The dialog reports its result through the TryOpenConnection callback and the
 * shared __session field. Every opened session gets the x_ScriptHistory table, the x_AddScript
 * procedure and the x_IsScriptExists function created if absent. Package status changes are
 * written back to storage as soon as they are made.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Serialization;
using DbConfig;
using GenTools;
using MalibuSrv;
using MalibuSrv.Exceptions;

namespace AsmUp
{
    /// <summary>
    /// Only the members marked XmlElement or XmlAttribute, plus public read/write properties
    /// without XmlIgnore, reach the saved XML; session properties carry XmlIgnore so that
    /// serializing never triggers their connecting getters.
    /// </summary>
    public sealed class HostSettings
    {
        private bool _isDoubleBase;
        string _workBaseConnectionString = "";
        string _viewBaseConnectionString = "";
        string _importPath = "";
        string _exportPath = "";
        List<MupStatus> __packageStatuses = new List<MupStatus>();
        /// <summary>
        /// Defaults to 2 for new objects; a loaded file's attribute value replaces it during
        /// deserialization.
        /// </summary>
        int _packageVersion = 2;

        [XmlAttribute]
        public int PackageVersion
        {
            get { return _packageVersion; }
            set { _packageVersion = value; }
        }

        [XmlElement]
        public bool IsDoubleBase
        {
            [DebuggerStepThrough]
            get { return _isDoubleBase; }
            [DebuggerStepThrough]
            set { _isDoubleBase = value; }
        }

        /// <summary>
        /// XmlIgnore is required here because the getter connects to databases, and XmlSerializer
        /// would otherwise call it while saving.
        /// </summary>
        [XmlIgnore]
        public List<UserSession> AllSessions
        {
            [DebuggerStepThrough]
            get
            {
                try
                {
                    // The list is built once and cached, even if it ends up empty; later reads
                    // return the same list until the internal setter replaces it.
                    if (__sessions == null)
                    {
                        ConfigMng connectionsConfigMng = new ConfigMng();
                        // If loading the config throws, __sessions is still null and the outer
                        // catch makes the getter return null rather than an empty list.
                        connectionsConfigMng.Load(Application.StartupPath + @"\connections.config");

                        __sessions = new List<UserSession>();

                        foreach (DBConnectInfo _connectInfo in connectionsConfigMng.DBConnectInfoCollection)
                        {
                            try
                            {
                                // ConnectToDB falls back to the login dialog when the silent login
                                // fails, so one prompt can appear per config entry.
                                UserSession _session = ConnectToDB(_connectInfo.ConnectionString, "Подключение к базе " + _connectInfo.DatabaseTitle);

                                if (_session != null)
                                    __sessions.Add(_session);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }

                return __sessions;
            }
            [DebuggerStepThrough]
            internal set { __sessions = value; }
        }

        List<UserSession> __sessions = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserSession __workBase = null;

        [XmlIgnore]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public UserSession WorkBase
        {
            [DebuggerStepThrough]
            get
            {
                // _workConnectFail makes a failed attempt final: later reads return null without
                // reconnecting, and assigning WorkBase does not clear the flag.
                if (__workBase == null && !_workConnectFail)
                {
                    __workBase = ConnectToDB(_workBaseConnectionString, "Подключение к рабочей базе");
                    
                    if (__workBase != null)
                    {
                        // The stored string is replaced by the session's actual one, so an empty
                        // setting picked up from connections.config or the dialog is saved on the
                        // next TrySave.
                        _workBaseConnectionString = __workBase.DbInfo.ConnectionString;
                    }
                    else
                        _workConnectFail = true;
                }

                return __workBase;
            }
            [DebuggerStepThrough]
            set { __workBase = value; }
        }

        [XmlElement]
        public string WorkBaseConnectionString
        {
            [DebuggerStepThrough]
            get { return _workBaseConnectionString; }
            [DebuggerStepThrough]
            set { _workBaseConnectionString = value; }
        }

        [XmlIgnore]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public UserSession ViewBase
        {
            [DebuggerStepThrough]
            get
            {
                // Works like WorkBase, with its own failure flag _viewConnectFail.
                if (__viewBase == null && !_viewConnectFail)
                {
                    __viewBase = ConnectToDB(_viewBaseConnectionString, "Подключение к базе просмотра");
                    
                    if (__viewBase != null)
                    {
                        _viewBaseConnectionString = __viewBase.DbInfo.ConnectionString;

                        // Reading WorkBase here can itself open the work connection, and possibly
                        // a dialog, if it is not open yet.
                        if (WorkBase != null)
                        {
                            UserSettings settings = new UserSettings(WorkBase);

                            // Records the view base connection string in the work base as the
                            // project-wide "db_view" admin setting, with empty Guids for both
                            // identifiers.
                            settings.SetSettingAdmin(Guid.Empty, Guid.Empty,
                                                     UserSettingType.Project, "db_view", _viewBaseConnectionString);
                        }
                    }
                    else
                        _viewConnectFail = true;
                }

                return __viewBase;
            }
            [DebuggerStepThrough]
            set { __viewBase = value; }
        }

        bool _workConnectFail, _viewConnectFail;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UserSession __viewBase = null;

        [XmlElement]
        public string ViewBaseConnectionString
        {
            [DebuggerStepThrough]
            get { return _viewBaseConnectionString; }
            [DebuggerStepThrough]
            set { _viewBaseConnectionString = value; }
        }

        [XmlElement]
        public string ImportPath
        {
            [DebuggerStepThrough]
            get { return _importPath; }
            [DebuggerStepThrough]
            set { _importPath = value; }
        }

        [XmlElement]
        public string ExportPath
        {
            [DebuggerStepThrough]
            get { return _exportPath; }
            [DebuggerStepThrough]
            set { _exportPath = value; }
        }

        /// <summary>
        /// Shared slot between ConnectToDB(prompt) and TryOpenConnection: the dialog callback
        /// stores a successful session here for the caller to pick up.
        /// </summary>
        private UserSession __session;

        [XmlElement]
        public List<MupStatus> PackageStatuses
        {
            [DebuggerStepThrough]
            get { return __packageStatuses; }
            [DebuggerStepThrough]
            set { __packageStatuses = value; }
        }

        /// <summary>
        /// Opens the interactive connection dialog and returns whatever session TryOpenConnection
        /// stored during it, or null if none opened.
        /// </summary>
        private UserSession ConnectToDB(string prompt)
        {
            // The host window is hidden while the modal dialog runs and shown again afterwards.
            AsmUp.SendMessage("HIDE");
            AsmUp.SendMessage("Запрос авторизации");
            DbConfig._dbConfig _dbConfig = new _dbConfig();

            bool isWinAuth;
            string DBServerInstance, DBName, Login, Pass, AuthServerWeb;

            // The dialog calls TryOpenConnection for each attempt, so the session is produced
            // inside that callback, not by GetDbInfo2's out values, which are ignored.
            _dbConfig._tryOpenConnectionFeedBack = TryOpenConnection;
            _dbConfig.Window_text = prompt;
            // Cleared first so a session left from an earlier call cannot be returned when this
            // dialog opens nothing.
            __session = null;
            _dbConfig.GetDbInfo2(Application.StartupPath + @"\connections.config", out isWinAuth, out DBServerInstance, out DBName, out Login, out Pass, out AuthServerWeb);

            AsmUp.SendMessage("SHOW");

            return __session;
        }

        /// <summary>
        /// Gets a session by trying, in order, the given connection string, the only entry of
        /// connections.config, and the interactive dialog. It then makes sure the script-history
        /// objects exist in that database.
        /// </summary>
        private UserSession ConnectToDB(string connectionString, string prompt)
        {
            AsmUp.SendMessage("Попытка соедениться с БД по кешу соединений");
            UserSession _session = null;
            // An empty string is replaced only when the config holds exactly one entry; with zero
            // or several entries the silent attempt is skipped and the dialog is used.
            if (connectionString == null || connectionString == "")
            {
                try
                {
                    ConfigMng connectionsConfigMng = new ConfigMng();
                    connectionsConfigMng.Load(Application.StartupPath + @"\connections.config");

                    if (connectionsConfigMng.Count == 1)
                    {
                        connectionString = (connectionsConfigMng.DBConnectInfoCollection[0] as DBConnectInfo).ConnectionString;
                    }
                }
                catch { }
            }

            if (connectionString != null && connectionString != "")
            {
                try
                {
                    string login, pass;

                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        // Reads a login and a password from the first x_User row with UserID > 0
                        // and opens the session with them; a missing row makes ExecuteScalar
                        // return null, the ToString call throws, and the catch leaves _session
                        // null.
                        using (SqlCommand cmd = new SqlCommand("select top 1 GeneralPassword from x_User where UserID > 0", conn))
                        {
                            conn.Open();

                            pass = cmd.ExecuteScalar().ToString();

                            cmd.CommandText = "select top 1 GeneralLogin from x_User where UserID > 0";
                            login = cmd.ExecuteScalar().ToString();
                        }
                    }

                    if (pass != null && login != null)
                    {
                        DatabaseConnectInfo info = new DatabaseConnectInfo();
                        info.ConnectionString = connectionString;
                        // The title is a fixed literal, so sessions opened this way do not carry
                        // the config entry's title.
                        info.DatabaseTitle = "бугога";
                        _session = new UserSession();
                        _session.OpenWithException(info, login, pass);
                    }
                }
                catch (Exception)
                {
                    _session = null;
                }

            }

            if (_session == null)
                _session = ConnectToDB(prompt);

            
            // Resets the shared field so a later dialog call does not see this session.
            __session = null;
           


            try
            {
                if (_session != null)
                {
                    // Creates the script history table only when sys.objects has no user table
                    // named x_ScriptHistory, so running this on every connect is harmless.
                    _session.ExecSqlNonQuery(@"
if not exists (select top 1 * from sys.objects where name = 'x_ScriptHistory' and type = 'U')
begin
	CREATE TABLE [dbo].[x_ScriptHistory](
		[ScriptHistoryID] [int] IDENTITY(1,1) NOT NULL,
		[Name] [varchar](max) COLLATE Cyrillic_General_CI_AS NOT NULL,
		[GUID] [uniqueidentifier] NOT NULL,
		[Result] [varchar](50) COLLATE Cyrillic_General_CI_AS NOT NULL,
		[Antipod] [varchar](max) COLLATE Cyrillic_General_CI_AS NOT NULL,
	 CONSTRAINT [PK_x_ScriptHistory] PRIMARY KEY CLUSTERED 
	(
		[ScriptHistoryID] ASC
	)WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]
	) ON [PRIMARY]
end");



                    // count(*) comes back as a boxed int, so the cast holds; any exception here
                    // ends the setup steps, while the session is still returned.
                    object res = _session.ExecSqlScalar("select top 1 count (*) from sys.objects where name = 'x_AddScript' and type = 'P'");
                    if (res != null)
                    {
                        int count = (int)res;

                        if (count == 0)
                        {
                            // The procedure deletes any row with the same GUID before inserting,
                            // so a GUID written through x_AddScript has at most one history row,
                            // the latest result.
                            _session.ExecSqlNonQuery(@"
CREATE PROCEDURE x_AddScript
(
		@name varchar(MAX) = '',
		@GUID uniqueidentifier = '00000000-0000-0000-0000-000000000000',
		@result varchar(50) = '',
		@antipod varchar(MAX) = '')
AS
BEGIN
	-- Declare the return variable here

	-- Add the T-SQL statements to compute the return value here
	delete from x_ScriptHistory where GUID = @GUID
	insert into x_ScriptHistory Values (@name, @GUID, @result, @antipod)
END");
                        }
                    }

                    // 'FN' selects scalar functions in sys.objects.
                    res = _session.ExecSqlScalar("select top 1 count(*) from sys.objects where name = 'x_IsScriptExists' and type = 'FN'");
                    if (res != null)
                    {
                        int count = (int)res;

                        if (count == 0)
                        {
                            // The function returns the number of history rows for a GUID; while
                            // rows are written only by x_AddScript that is 0 or 1.
                            _session.ExecSqlNonQuery(@"
CREATE FUNCTION x_IsScriptExists
( @GUID uniqueidentifier = '00000000-0000-0000-0000-000000000000')
RETURNS int
AS
BEGIN
	DECLARE @ret int
	set @ret = (select top 1 count(*) from x_ScriptHistory where GUID = @GUID)
	RETURN @ret
END");
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

           
            return _session;
        }

        /// <summary>
        /// Dialog callback: par[0] is an object array with the can-open flag at index 1, then
        /// connection string, login, password, web-auth server and title at indexes 2 to 6. Failure
        /// codes go back in par[1].
        /// </summary>
        private void TryOpenConnection(string name, object sender, object[] par)
        {
            UserSession _session = new UserSession();
            object[] _par = par[0] as object[];

            try
            {
                if (_par != null)
                {
                    bool CanOpenConnection = Convert.ToBoolean(_par[1]);

                    if (CanOpenConnection == true)
                    {
                        string _connectionString = _par[2].ToString();
                        string _login = _par[3].ToString();
                        string _pass = _par[4].ToString();
                        string _authServerWeb = _par[5].ToString();

                        DatabaseConnectInfo info = new DatabaseConnectInfo();
                        info.ConnectionString = _connectionString;
                        info.DatabaseTitle = (string)_par[6];

                        // A non-empty web-auth server value switches to Windows authentication
                        // with the current process identity, and the typed login and password are
                        // ignored.
                        if (_authServerWeb != "")
                        {
                            _session.OpenWithException(info, WindowsIdentity.GetCurrent());
                        }
                        else
                        {
                            _session.OpenWithException(info, _login, _pass);
                        }

                        // Set only after OpenWithException returns without throwing, so __session
                        // never holds a half-opened session.
                        __session = _session;
                    }
                }
            }
            catch (UserSessionAuthFail)
            {
                if (par.Length > 1)
                    par[1] = 1;
            }
            catch (UserSessionServerError)
            {
                if (par.Length > 1)
                    par[1] = 2;
            }
            catch (UserSessionOpenError)
            {
                if (par.Length > 1)
                    par[1] = 3;
            }
            catch (UserSessionDuplicateUser)
            {
                if (par.Length > 1)
                    par[1] = 4;
            }
            catch (Exception)
            {
                if (par.Length > 1)
                    par[1] = -1;
            }
        }

        /// <summary>
        /// Returns the raw saved XML, or "" when the store or file cannot be opened, so a missing
        /// file and an empty file look the same.
        /// </summary>
        public static string GetStorageXML()
        {
            try
            {
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    using (IsolatedStorageFileStream fs = new IsolatedStorageFileStream("HostSettings.xml", FileMode.Open, storage))
                    {
                        StreamReader sr = new StreamReader(fs);

                        return sr.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns null on any failure, including a missing file on first run or XML that no longer
        /// matches the class, so callers must handle null and create defaults themselves.
        /// </summary>
        public static HostSettings TryLoad()
        {
            try
            {
                AsmUp.SendMessage("Загрузка настроек для хоста");

                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    using (IsolatedStorageFileStream fs = new IsolatedStorageFileStream("HostSettings.xml", FileMode.Open, storage))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(HostSettings));

                        return serializer.Deserialize(fs) as HostSettings;
                    }
                }

            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites the whole settings file; failures are logged through Log.ExcSave instead of
        /// thrown, so a caller cannot tell whether the save succeeded.
        /// </summary>
        public static void TrySave(HostSettings set)
        {
            try
            {
                AsmUp.SendMessage("Сохранение настроек для хоста");
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    // The old file is deleted before the stream is created with FileMode.Create.
                    string[] files = storage.GetFileNames("HostSettings.xml");
                    if (files != null && files.Length > 0)
                        storage.DeleteFile("HostSettings.xml");


                    using (IsolatedStorageFileStream fs = new IsolatedStorageFileStream("HostSettings.xml", FileMode.Create, storage))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(HostSettings));

                        serializer.Serialize(fs, set);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.ExcSave(ex, true);
            }
        }

        /// <summary>
        /// Updates or adds the status of package pck and saves at once. For an existing package
        /// only Status changes: file, description and ChgStateDate keep their old values.
        /// </summary>
        public void SetPckStatus(string pck, string file, eMupStatuses status, string description)
        {
            AsmUp.SendMessage("Установка статуса пакета: " + status);
            // Package names compare with ordinal, case-sensitive string equality, and only the
            // first match is updated. For example, "P1" set from Loaded to Installed changes that
            // entry in place and adds nothing.
            foreach (MupStatus _sts in __packageStatuses)
                if (_sts.Package == pck)
                {
                    _sts.Status = status;
                    TrySave(this);
                    return;
                }

            // A new entry's ChgStateDate is the moment this object is constructed.
            MupStatus newStatus = new MupStatus();
            newStatus.MupDescription = description;
            newStatus.Status = status;
            newStatus.Package = pck;
            newStatus.FileLocation = file;
            __packageStatuses.Add(newStatus);
            TrySave(this);
        }

        /// <summary>
        /// Returns the first package in list order with the given status, or null if none has it;
        /// later matches are not reached.
        /// </summary>
        public MupStatus GetPackage(eMupStatuses status)
        {
            AsmUp.SendMessage("Получение пакета со статусом: " + status);
            foreach (MupStatus _sts in __packageStatuses)
                if (_sts.Status == status)
                    return _sts;

            return null;
        }

        /// <summary>
        /// Lookup by exact, case-sensitive package name; returns the first match or null.
        /// </summary>
        public MupStatus GetPackage(string name)
        {
            AsmUp.SendMessage("Поиск пакета: "+name);
            foreach (MupStatus _sts in __packageStatuses)
                if (_sts.Package == name)
                    return _sts;
            return null;
        }

        /// <summary>
        /// Returns false only when the query succeeds and finds no IS_WORK_BASE row in
        /// x_UserSettings. A null result or any exception, such as a missing table or a null
        /// session, counts as a work base.
        /// </summary>
        public static bool IsWorkBase(UserSession session)
        {
            try
            {
                object res = session.ExecSqlScalar("select count (*) from x_UserSettings where Property = 'IS_WORK_BASE'");

                if (res != null)
                {
                    int count = (int)res;
                    if (count != 0)
                        return true;
                    return false;
                }
                return true;
            }
            catch
            {
                return true;
            }
        }
    }

    /// <summary>
    /// Plain host/package number pair; the parameterless constructor is what XmlSerializer needs to
    /// rebuild instances.
    /// </summary>
    public sealed class DCPackage
    {
        private int _loadHostID;
        private int _pckNumber;

        public DCPackage()
        {
        }

        public DCPackage(int host, int pck)
        {
            _loadHostID = host;
            _pckNumber = pck;
        }

        [XmlAttribute]
        public int LoadHostID
        {
            get { return _loadHostID; }
            set { _loadHostID = value; }
        }

        [XmlAttribute]
        public int PckNumber
        {
            get { return _pckNumber; }
            set { _pckNumber = value; }
        }
    }

    /// <summary>
    /// One package's saved state inside HostSettings.PackageStatuses, identified by its Package
    /// name.
    /// </summary>
    public sealed class MupStatus
    {
        string _mupDescription = "";
        string _package;
        eMupStatuses _status;
        /// <summary>
        /// Set to construction time; deserialization overwrites it with the saved value, and
        /// changing Status does not update it.
        /// </summary>
        DateTime _chgStateDate = DateTime.Now;
        string _fileLocation;

        [XmlElement]
        public string FileLocation
        {
            [DebuggerStepThrough]
            get { return _fileLocation; }
            [DebuggerStepThrough]
            set { _fileLocation = value; }

        }

        [XmlElement]
        public eMupStatuses Status
        {
            [DebuggerStepThrough]
            get { return _status; }
            [DebuggerStepThrough]
            set { _status = value; }
        }

        [XmlElement]
        public string Package
        {
            [DebuggerStepThrough]
            get { return _package; }
            [DebuggerStepThrough]
            set { _package = value; }
        }

        /// <summary>
        /// IsNullable = false means a null value is left out of the XML instead of written with
        /// xsi:nil.
        /// </summary>
        [XmlElement(IsNullable = false)]
        public string MupDescription
        {
            [DebuggerStepThrough]
            get { return _mupDescription; }
            [DebuggerStepThrough]
            set { _mupDescription = value; }
        }


        [XmlElement(IsNullable = false)]
        public DateTime ChgStateDate
        {
            [DebuggerStepThrough]
            get { return _chgStateDate; }
            [DebuggerStepThrough]
            set { _chgStateDate = value; }
        }
    }

    /// <summary>
    /// One ordered step of an update, tied to an object Guid, with a type, start and end times and
    /// a finished flag.
    /// </summary>
    [DebuggerDisplay("SType = {_sType}")]
    public class UpdateSequencePart
    {
        bool _isFinished;
        DateTime _startDate;
        DateTime _endDate;
        SequenceType _sType;
        int _order;
        Guid _objectGuid;

        public UpdateSequencePart() { }

        /// <summary>
        /// Dates stay at DateTime.MinValue and IsFinished stays false until set.
        /// </summary>
        public UpdateSequencePart(Guid objectGuid, SequenceType type, int order)
        {
            _objectGuid = objectGuid;
            _sType = type;
            _order = order;

        }

        [XmlElement]
        public DateTime StartDate
        {
            [DebuggerStepThrough]
            get { return _startDate; }
            [DebuggerStepThrough]
            set { _startDate = value; }
        }

        [XmlElement]
        public DateTime EndDate
        {
            [DebuggerStepThrough]
            get { return _endDate; }
            [DebuggerStepThrough]
            set { _endDate = value; }
        }

        [XmlAttribute]
        public bool IsFinished
        {
            [DebuggerStepThrough]
            get { return _isFinished; }
            [DebuggerStepThrough]
            set { _isFinished = value; }
        }

        [XmlElement]
        public SequenceType SType
        {
            [DebuggerStepThrough]
            get { return _sType; }
            [DebuggerStepThrough]
            set { _sType = value; }
        }

        [XmlAttribute]
        public int Order
        {
            [DebuggerStepThrough]
            get { return _order; }
            [DebuggerStepThrough]
            set { _order = value; }
        }

        /// <summary>
        /// Has no Xml attribute, but as a public read/write property it is still serialized, as an
        /// element with its own name.
        /// </summary>
        public Guid ObjectGuid
        {
            [DebuggerStepThrough]
            get { return _objectGuid; }
            [DebuggerStepThrough]
            set { _objectGuid = value; }
        }
    }
}
