/*
 * Models one file of an update package: where its source copy lives, the AsmPath folder node it
 * belongs to, the stage at which it is copied and at which it is deleted, and a Guid that
 * identifies it. The constructor adds the entry to its folder's Files list, and DeleteAsmFile
 * removes it again. Path is left out of XML, so after loading it stays null until
 * AsmPath.CorrectFileSrcPathToTempFolder sets it. DistanationPath follows the parent chain to
 * build the install location under the application folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

namespace AsmUp {
    [DebuggerDisplay("FileName = {_fileName}")]
	public sealed class AsmFile {
		private string _fullFileNameSrc;
		private string _fileName;
		private AsmPath _path;
		private eFielsTimes _whenCopy;
		private eFielsTimes _whenDelete;
		private eFileReplaceMode _replaceMode;

		[XmlElement]
		public string FullFileNameSrc {
			get { return _fullFileNameSrc; }
            set { _fullFileNameSrc = value; }
		}

		[XmlAttribute]
		public string FileName {
			get { return _fileName; }
            set { _fileName = value; }
		}

		/// <summary>
		/// Not serialized, so the parent link must be restored after deserialization before
		/// DistanationPath can be used.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public AsmPath Path {
			get { return _path; }
            set { _path = value; }
		}

		[XmlElement]
		public eFileReplaceMode ReplaceMode {
			get { return _replaceMode; }
            set { _replaceMode = value; }
		}

		[XmlElement]
		public eFielsTimes WhenCopy {
			get { return _whenCopy; }
            set { _whenCopy = value; }
		}

		[XmlElement]
		public eFielsTimes WhenDelete {
			get { return _whenDelete; }
            set { _whenDelete = value; }
		}

		/// <summary>
		/// Each new instance gets a fresh Guid. Deserialization writes the saved value back through
		/// the setter, so a loaded entry keeps its stored identity.
		/// </summary>
		private Guid _guid = Guid.NewGuid();
		[XmlAttribute]
        [ReadOnly(true)]
		public Guid Guid {
			get { return _guid; }
            set { _guid = value; }
		}

		public AsmFile(string fullFileSrcName ,AsmPath path, eFielsTimes whenCopy, eFielsTimes whenDelete) {
			if ((fullFileSrcName == null) || (fullFileSrcName == "")) {
				throw new ArgumentNullException("fullFileName");
			}
			if (path == null) {
				throw new ArgumentNullException("path");
			}
			_fullFileNameSrc = fullFileSrcName;
			_path = path;
			// Only the last path segment is kept: "C:\src\bin\a.dll" gives "a.dll".
			_fileName = System.IO.Path.GetFileName(fullFileSrcName);
			_whenCopy = whenCopy;
			_whenDelete = whenDelete;
			// Registering in the folder here means constructing an AsmFile is enough to place it
			// in the tree.
			_path.Files.Add(this);
		}

		public AsmFile() { }

		public static void DeleteAsmFile(AsmFile file) {
			if (file == null) {
				throw new ArgumentNullException("file");
			}
			if (file._path == null) {
				throw new Exception("Критическая ошибка!!!");
			}
			file._path.Files.Remove(file);
		}

        /// <summary>
        /// Example: for file "a.dll" in folder chain root → "bin" → "lib", the loop prepends "lib"
        /// and then "bin" and stops at root, giving StartupPath\bin\lib\a.dll. The root's own
        /// RelativePath is never included.
        /// </summary>
        [XmlIgnore()]
        public string DistanationPath {
            get {
                StringBuilder sb = new StringBuilder(FileName);
                AsmPath p = Path;
                while (p.Parent != null) {
                    sb.Insert(0, "\\");
                    sb.Insert(0, p.RelativePath);
                    p = p.Parent;
                }
                sb.Insert(0, "\\");
                sb.Insert(0, Application.StartupPath);
                return sb.ToString();
            }
        }
    }
}
