/*
 * Wraps SharpZipLib so that one instance either writes a folder tree into a new zip file or
 * extracts an existing one. The constructor's create flag opens one of the two streams, and each
 * public method first checks that the stream it needs is open. DeCompressFolder extracts to a
 * folder on disk named after the archive, and DeCompressIntoIsolatedStorage extracts into the
 * machine-wide isolated store of the assembly. Dispose finishes a written archive and closes the
 * open stream.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.IO.IsolatedStorage;

namespace AsmUp
{
    public sealed class ZipTools : IDisposable
    {
        private ZipOutputStream _zipOut;
        private ZipInputStream _zipIn;
        private string _fileName;

        public ZipTools(string fileName, bool create)
        {
            // This sets a static default of the library, so it affects every zip stream in the
            // process, not only this instance.
            ZipConstants.DefaultCodePage = 1251;
            if (create)
            {
                _zipOut = new ZipOutputStream(new FileStream(fileName, FileMode.Create));
                // 9 is the highest compression level the library accepts.
                _zipOut.SetLevel(9);
                if (_zipIn != null)
                {
                    _zipIn.Dispose();
                    _zipIn = null;
                }
            }
            else
            {
                _zipIn = new ZipInputStream(new FileStream(fileName, FileMode.Open, FileAccess.Read));
                if (_zipOut != null)
                {
                    _zipOut.Dispose();
                    _zipOut = null;
                }
            }
            _fileName = fileName;
        }

        /// <summary>
        /// Writes the files of fullFolder before recursing into its subfolders, and builds each
        /// entry name by prefixing subFolder. CompilePackage passes "", so a file "a.xml" in
        /// subfolder "bin" is given the name "\bin\a.xml".
        /// </summary>
        public void CompressFolder(string fullFolder, string subFolder)
        {
            if (_zipOut == null)
                throw new InvalidOperationException("Операция не допустима в заданном контексте create");
            var thisFolder = new DirectoryInfo(fullFolder);
            var files = thisFolder.GetFiles();
            
            foreach (FileInfo file in files)
            {
                ZipEntry entry = new ZipEntry(subFolder + "\\" + file.Name);
                // Marks the entry name as Unicode text, so the name is stored as UTF-8 rather than
                // in the default code page.
                entry.IsUnicodeText = true;
                _zipOut.PutNextEntry(entry);
                using (FileStream fileReader = file.OpenRead())
                {
                    byte[] buffer = new byte[fileReader.Length];
                    fileReader.Read(buffer, 0, (int)fileReader.Length);
                    _zipOut.Write(buffer, 0, buffer.Length);
                }
                _zipOut.Flush();
            }

            var folders = thisFolder.GetDirectories();
            foreach (var folder in folders)
                CompressFolder(fullFolder + "\\" + folder.Name, subFolder + "\\" + folder.Name);
        }

        /// <summary>
        /// Creates each folder named in path except the last segment, which is the file name. For
        /// example, location "L" and "a/b/c.xml" create "L\a" and "L\a\b".
        /// </summary>
        private void CreatePath(string location, string path)
        {
            string[] pt = path.Split('\\', '/');
            for (int i = 0; i < pt.Length - 1; i++)
            {
                location += "\\" + pt[i];
                if (!Directory.Exists(location))
                {
                    Directory.CreateDirectory(location);
                }
            }
        }

        public string DeCompressFolder(string location, bool deleteFolderIfExists)
        {
            // location must end with a separator, because the archive name is appended directly;
            // for example, "C:\Temp\" and "pkg.mup" give "C:\Temp\pkg".
            string newLocation = location + Path.GetFileNameWithoutExtension(_fileName);
            if (_zipIn == null)
                throw new InvalidOperationException("Операция не допустима в заданном контексте create");
            if (!Directory.Exists(location))
                throw new DirectoryNotFoundException();
            if (Directory.Exists(newLocation))
            {
                if (deleteFolderIfExists)
                {
                    // If the old folder cannot be deleted, a new GUID-named folder under location
                    // is used instead, so the returned path can differ from the archive name.
                    try { Directory.Delete(newLocation, true); }
                    catch (Exception) { newLocation = location + Guid.NewGuid().ToString(); }
                }
                else
                    throw new IOException("Не возможно разархиваировать в указанное место.");
            }
            Directory.CreateDirectory(newLocation);
            // basePath ends with one separator, so the prefix check below cannot accept a sibling
            // folder such as "pkg2" when the target is "pkg".
            string basePath = Path.GetFullPath(newLocation).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            ZipEntry theEntry = _zipIn.GetNextEntry();
            while (theEntry != null)
            {
                // The zip stores the names that CompressFolder gives without their leading
                // backslash, and with '/' between folders, so a separator joins them.
                string targetPath = Path.GetFullPath(newLocation + "\\" + theEntry.Name);
                // Rejects an entry whose resolved path leaves the extraction folder, such as a
                // name starting with "..\", before anything is written for it.
                if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("Недопустимое имя файла в архиве: " + theEntry.Name);
                CreatePath(newLocation, theEntry.Name);
                using (FileStream streamWriter = new FileStream(targetPath, FileMode.Create))
                {
                    byte[] data = new byte[1024];
                    int size = 0;
                    size = _zipIn.Read(data, 0, 1024);
                    while (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                        size = _zipIn.Read(data, 0, 10);
                    }
                }
                theEntry = _zipIn.GetNextEntry();
            }
            return newLocation;
        }

        private FileStream CreateIsolatedStorageStream(IsolatedStorageFile location, string path)
        {
            string[] pt = path.Split('\\');
            string adp = "";
            for (int i = 0; i < pt.Length - 1; i++)
            {
                adp += "\\" + pt[i];
                location.CreateDirectory(adp);
            }
            return new IsolatedStorageFileStream(path, FileMode.Create, FileAccess.ReadWrite, location);
        }
        /// <summary>
        /// Returns a path relative to the isolated store, not a disk path. The store is shared per
        /// machine and per assembly.
        /// </summary>
        public string DeCompressIntoIsolatedStorage()
        {
            if (_zipIn == null)
                throw new InvalidOperationException("Операция не допустима в заданном контексте create");
            IsolatedStorageFile location = IsolatedStorageFile.GetMachineStoreForAssembly();
            string newLocation = Path.GetFileNameWithoutExtension(_fileName);
            ZipEntry theEntry = _zipIn.GetNextEntry();
            while (theEntry != null)
            {
                using (FileStream streamWriter = CreateIsolatedStorageStream(location, newLocation + theEntry.Name))
                {
                    byte[] data = new byte[1024000];
                    int size = 0;
                    size = _zipIn.Read(data, 0, 1024000);
                    while (size > 0)
                    {
                        streamWriter.Write(data, 0, size);
                        size = _zipIn.Read(data, 0, 10);
                    }
                }
                theEntry = _zipIn.GetNextEntry();
            }
            return newLocation;
        }

        /// <summary>
        /// Finish writes the archive's closing directory before the stream is disposed; without it
        /// the written zip file would be incomplete.
        /// </summary>
        public void Dispose()
        {
            if (_zipOut != null)
            {
                _zipOut.Finish();
                _zipOut.Dispose();
            }
            if (_zipIn != null)
            {
                _zipIn.Dispose();
            }
        }
    }
}
