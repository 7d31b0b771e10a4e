/*
 * Holds the settings of one update package and reads and writes them as XML through XmlSerializer.
 * The public properties and their attributes decide the XML shape. The fields behind them carry no
 * logic, except that RestrFileName derives the restructuring file name from RestrSrcPath while
 * that path is set. TryLoad remembers the file it read, and TrySave writes back to that same file,
 * so saving needs an instance produced by TryLoad.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace AsmUp
{
    public sealed class Settings
    {
        /// <summary>
        /// __src is private, so XmlSerializer does not write it. Only TryLoad sets it, and TrySave
        /// reads it.
        /// </summary>
        private string __src,
            _pckGUID;
        private int _pckStage;
        private DateTime _pckDateCreate,  
            _pckDateModify;
        private string _addInfo, _restrSrcPath;      
        private eRestrMode _restrMode;
        private bool _addImportList;
        private bool _pullSelfPck;
        private bool _reExportAll;
        private bool _reExportOddPck;
        private bool _rollBackOddPck;
        /// <summary>
        /// Holds the name read from XML. The getter returns it only while _restrSrcPath is null.
        /// </summary>
        private string __restrFileName;
        /// <summary>
        /// Starts as an empty list, so ProtectedPck on a new instance is not null.
        /// </summary>
        private List<DCPackage> __protectedPck = new List<DCPackage>();
        /// <summary>
        /// A new instance starts at 1, and XML without the attribute keeps that value when loaded.
        /// CompilePackage sets 2 before it writes a package.
        /// </summary>
        private int _packageVersion = 1;
        private bool _saveDatabase;
        private bool _multiBase;

        [XmlAttribute]
        public Int32 PackageVersion
        {
            get { return _packageVersion; }
            set { _packageVersion = value; }
        }
        
        /// <summary>
        /// CompilePackage uses this string as it stands for the working folder and archive names,
        /// so it must be valid as a file name.
        /// </summary>
        [XmlElement]
        public string PckGUID
        {
            // DebuggerStepThrough on these accessors makes the debugger step over them rather than
            // into them.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _pckGUID;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _pckGUID = value;
            }
        }
        [XmlElement]
        public Int32 PckStage
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _pckStage;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _pckStage = value;
            }
        }
        [XmlElement]
        public DateTime PckDateCreate
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _pckDateCreate;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _pckDateCreate = value;
            }
        }
        [XmlElement]
        public DateTime PckDateModify
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _pckDateModify;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _pckDateModify = value;
            }
        }
        [XmlElement]
        public string AddInfo
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _addInfo;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _addInfo = value;
            }
        }
        /// <summary>
        /// Kept out of the XML. UnpackPackage sets it after loading so that it points at the
        /// extracted copy of the file.
        /// </summary>
        [XmlIgnore]
        public string RestrSrcPath
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _restrSrcPath;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _restrSrcPath = value;
            }
        }
        [XmlElement]
        public string RestrFileName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // While a source path is set, the name comes from that path, so serializing writes
                // that file's name; for example "D:\src\r.pck" gives "r.pck". After loading,
                // _restrSrcPath is null and the stored name is returned. While a source path is
                // set, the setter does not change what the getter returns.
                if (_restrSrcPath != null)
                    return Path.GetFileName(_restrSrcPath);
                else
                    return __restrFileName;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                __restrFileName = value;
            }
        }
        [XmlElement]
        public eRestrMode RestrMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _restrMode;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _restrMode = value;
            }
        }
        [XmlElement]
        public bool AddImportList
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _addImportList;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _addImportList = value;
            }
        }
        [XmlElement]
        public bool PullSelfPck
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _pullSelfPck;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _pullSelfPck = value;
            }
        }
        [XmlElement]
        public bool ReExportAll
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _reExportAll;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _reExportAll = value;
            }
        }
        [XmlElement]
        public bool ReExportOddPck
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _reExportOddPck;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _reExportOddPck = value;
            }
        }
        [XmlElement]
        public bool RollBackOddPck
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _rollBackOddPck;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _rollBackOddPck = value;
            }
        }
        [XmlElement]
        public bool SaveDatabase
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _saveDatabase;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _saveDatabase = value;
            }
        }
        /// <summary>
        /// XmlElement on a list writes one repeated element per DCPackage directly, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement]
        public List<DCPackage> ProtectedPck
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return __protectedPck;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                __protectedPck = value;
            }
        }                                               

        [XmlElement("MultiBase")]
        public bool MultiBase
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return _multiBase;
            }
            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                _multiBase = value;
            }
        }

        /// <summary>
        /// Returns null for a missing, unreadable or invalid file instead of throwing, so callers
        /// must check the result. On success it records the path for TrySave.
        /// </summary>
        public static Settings TryLoad(string fileName)
        {
            try
            {
                AsmUp.SendMessage("Загрузка настроек пакета");
				Settings result = null;
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    var xs = new XmlSerializer(typeof(Settings));
                    result = xs.Deserialize(fs) as Settings;
                    if (result != null) result.__src = fileName;
                }
                return result;
            }
            catch (Exception) { return null; }
        }
        /// <summary>
        /// Writes to the file that TryLoad read. Every exception, including the one for a null
        /// argument, is caught and dropped, so the caller gets no sign of whether the save
        /// happened.
        /// </summary>
        public static void TrySave(Settings set)
        {
            try
            {
                AsmUp.SendMessage("Сохранение настроек пакета");
                if (set == null) throw new ArgumentNullException("set");
                // FileMode.Create replaces any earlier content of the file.
                using (var fs = new FileStream(set.__src, FileMode.Create))
                {
                    var xs = new XmlSerializer(typeof(Settings));
                    xs.Serialize(fs, set);
                }
            }
            catch (Exception){ }
        }
    }
}
