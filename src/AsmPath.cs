/*
 * Represents a folder node of an update package. Each node holds its child folders and the files
 * placed in it, and as an AsmPart it adds file steps to the update sequence and builds the
 * temporary folder layout when compiling. Parent and file Path links are not serialized, so
 * CorrectFileSrcPathToTempFolder must run on the root after loading to restore them and to point
 * each file's source at the temp folder. AllPendingFiles flattens the subtree and is used by both
 * GetFileByGuid and CreateSelfSequence. A root is built with a parentless constructor, and
 * DeleteAsmPathRecursive refuses to remove it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;


namespace AsmUp {
	[DebuggerDisplay("Aliase = {_aliase}")]
	public sealed class AsmPath : AsmPart {
		
		private string _relativePath;
		private string _aliase;
		private string _description;
		private AsmPath _parent;
		private List<AsmPath> _child = new List<AsmPath>();
		private List<AsmFile> _files = new List<AsmFile>();


		[XmlIgnore()]
		public string Name {
			get { return Aliase; }
			// The assignment chain gives the alias and the relative path the same value. Name
			// itself is not serialized because both underlying values already are.
			set { Aliase = _relativePath = value; }
		}

		[Browsable(false)]
		public string RelativePath {
			get { return _relativePath; }
            set { _relativePath = value; }
		}

		[XmlAttribute]
		[Browsable(false)]
		public string Aliase {
			get { return _aliase; }
            set { _aliase = value; }
		}

		public string Description {
			get { return _description; }
            set { _description = value; }
		}

		[XmlIgnore()]
		[Browsable(false)]
		public AsmPath Parent {
			get { return _parent; }
            set { _parent = value; }
		}

		[Browsable(false)]
		public List<AsmPath> Child {
			get { return _child; }
            set { _child = value; }
		}

		[Browsable(false)]
		public List<AsmFile> Files {
			get { return _files; }
            set { _files = value; }
		}

		

		/// <summary>
		/// Non-root constructor: it rejects a null parent and appends itself to the parent's Child
		/// list, so construction alone links the node into the tree.
		/// </summary>
		public AsmPath(string relativePath, string aliase, string description, AsmPath parent) {
			if (parent == null) {
				throw new ArgumentNullException("parent", "Должен быть базовый путь");
			}
			_relativePath = relativePath;
			_aliase = aliase;
			_description = description;
			_parent = parent;
			parent._child.Add(this);
		}
		
		public AsmPath(string relativePath, string aliase, string description) {
			_relativePath = relativePath;
			_aliase = aliase;
			_description = description;
		}
        
		public AsmPath() {
		}

		/// <summary>
		/// Returns false and changes nothing for a node without a parent, such as the root.
		/// Otherwise it empties the node's file list and detaches the node from its parent, which
		/// removes its whole subtree from the tree.
		/// </summary>
		public static bool DeleteAsmPathRecursive(AsmPath asm) {
			if (asm == null) {
				throw new ArgumentNullException("asm");
			}
			if (asm._parent == null) {
				return false;
			}
			asm.Files.Clear();
			asm._parent.Child.Remove(asm);
			return true;
		}

		/// <summary>
		/// Mirrors only the subfolders of a directory as AsmPath nodes, using each folder name as
		/// both relative path and alias. Files are not added. The new node hangs under path, which
		/// must not be null because the non-root constructor rejects null.
		/// </summary>
		public static AsmPath AnalyseFolder(DirectoryInfo folder, AsmPath path) {
			AsmPath a = new AsmPath(folder.Name, folder.Name, "", path);
			DirectoryInfo[] fd = folder.GetDirectories();
			foreach (DirectoryInfo d in fd) {
				AnalyseFolder(d, a);
			}
			return a;
		}

		public void CorrectFileSrcPathToTempFolder(string temp) {
			foreach (AsmFile f in _files) {
				// Example: temp "C:\t", RelativePath "root", file "a.dll" gives "C:\t\root\a.dll".
				// A child "bin" is then called with "C:\t\root", so its file "b.dll" gets
				// "C:\t\root\bin\b.dll". Unlike DistanationPath, this node's own RelativePath is
				// part of the result.
				f.FullFileNameSrc = temp + "\\" + this.RelativePath + "\\" + f.FileName;
				f.Path = this;
			}
			foreach (AsmPath a in _child) {
				// Restores the parent links that XML serialization drops.
				a.Parent = this;
				a.CorrectFileSrcPathToTempFolder(temp + "\\" + this.RelativePath);
			}
		}

        [Browsable(false)]
        [XmlIgnore()]
		public List<AsmFile> AllPendingFiles {
			get {
				// The list starts as a copy of this node's files, so they come before those of
				// descendants, and callers can change the result without touching _files.
				List<AsmFile> files = new List<AsmFile>(_files);
                foreach (AsmPath path in _child) {
                	files.AddRange(path.AllPendingFiles);
                }
				return files;
			}
		}

		/// <summary>
		/// Linear search over the whole subtree. Returns the first match, or null if none matches.
		/// </summary>
		public AsmFile GetFileByGuid(Guid guid) {
			List<AsmFile> files = this.AllPendingFiles;
			foreach (AsmFile f in files) {
				if (f.Guid == guid) {
					return f;
				}
			}
			return null;
		}

		public override string FileName {
			get { return "AsmPath.xml"; }
		}

		public override void CreateSelfSequence(UpdateSequence sequence, eScriptAction action ,int order) {
			List<AsmFile> files = this.AllPendingFiles;
			foreach (AsmFile file in files) {
				// A file gets a step when either its copy stage or its delete stage matches the
				// action. Any other action adds nothing. Each step takes the next order value, but
				// order is passed by value, so the caller does not see the increments.
				if (((action == eScriptAction.BeforeRestr) && ((file.WhenDelete == eFielsTimes.BeforeRestr) || (file.WhenCopy == eFielsTimes.BeforeRestr))) ||
					((action == eScriptAction.AfterRestr) && ((file.WhenDelete == eFielsTimes.AfterRestr) || (file.WhenCopy == eFielsTimes.AfterRestr)))) {
					sequence.Sequences.Add(new UpdateSequencePart(file.Guid, SequenceType.FileUpdate, order++));
				}
            }
		}
        
		public override void SelfCompileAction(string tempFolder) {
			AsmUp.SendMessage("Создание дерева каталогов во временной папке");
			// The folder tree must exist before files can be copied into it.
			PackTools.CreateFolderTree(tempFolder, this);
			AsmUp.SendMessage("Копирование файлов");
			PackTools.CopyFileFromSRCToTemp(tempFolder, this);
		}
    }
}
