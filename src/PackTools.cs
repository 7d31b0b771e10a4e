/*
 * Builds and opens update packages, which are ".mup" zip archives. CompilePackage serializes the
 * Settings and each AsmPart into a working folder named by the package GUID, copies in the
 * restructuring file, zips the folder through ZipTools and deletes it. UnpackPackage extracts such
 * an archive into the temp directory and deserializes the same XML files back into objects.
 * CreateFolderTree and CopyFileFromSRCToTemp rebuild an AsmPath tree under a location, and must
 * run in that order, because the copy writes into folders that the first one creates.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AsmUp
{
    public sealed class PackTools
    {
        /// <summary>
        /// Скомпилировать пакет обновления
        /// </summary>
        public static string CompilePackage(string distPath, Settings set, params AsmPart[] add)
        {
            // The version is set before the settings are serialized below, so each compiled
            // package records 2, whatever value the instance held before.
            set.PackageVersion = 2;
            AsmUp.SendMessage("Старт компиляции пакета");
            // The GUID names both the working folder and the archive. For example, distPath
            // "D:\out" and GUID g give "D:\out\g" and then "D:\out\g.mup", so unpacking later
            // extracts into a folder named g.
            string distPathLocal = distPath + "\\" + set.PckGUID.ToString();
            AsmUp.SendMessage("Создание временной директории");
            Directory.CreateDirectory(distPathLocal);
            AsmUp.SendMessage("Серилизация настроек");
            using (var writer = new StreamWriter(distPathLocal + "\\AsmSettings.xml", false, System.Text.Encoding.Default))
            {
                var xs = new XmlSerializer(typeof(Settings));
                xs.Serialize(writer, set);
            }
            foreach (var a in add)
            {
                AsmUp.SendMessage("Серилизация " + a.FileName);
                using (var writer = new StreamWriter(distPathLocal + "\\" + a.FileName, false, System.Text.Encoding.Default))
                {
                    // The serializer is built from the runtime type, so each AsmPart subclass
                    // writes its own members. SelfCompileAction then gets the working folder for
                    // its own step.
                    var xs = new XmlSerializer(a.GetType());
                    xs.Serialize(writer, a);
                }
                a.SelfCompileAction(distPathLocal);
            }
            // A null or empty path, or one that names no existing file, skips the copy and asks
            // the user instead. Answering No stops the build with an exception.
            if (set.RestrSrcPath != "" && File.Exists(set.RestrSrcPath)) 
            {
                AsmUp.SendMessage("Копирование пакета реструктуризации");
                File.Copy(set.RestrSrcPath, distPathLocal + "\\" + Path.GetFileName(set.RestrSrcPath), true);
                // Clearing attributes such as read-only lets the recursive Directory.Delete below
                // remove the copied file.
                File.SetAttributes(distPathLocal + "\\" + Path.GetFileName(set.RestrSrcPath), FileAttributes.Normal);
            }
            else 
            {
                if (MessageBox.Show("Не задан пакет реструктуризации. Продолжить?", "Внимание", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    throw new Exception("Пользователь отказался продолжить процесс сборки пакета");
                }
            }
            AsmUp.SendMessage("Упаковка");
            // Disposing the ZipTools finishes the archive, so the archive is complete before the
            // working folder is deleted and its path returned.
            using (var zt = new ZipTools(distPathLocal + ".mup", true))
                zt.CompressFolder(distPathLocal, "");
            AsmUp.SendMessage("Удаление временных фалов");
            Directory.Delete(distPathLocal, true);
            return distPathLocal + ".mup";
        }

        /// <summary>
        /// Creates location\RelativePath and recurses with that folder as the new location, so each
        /// child's RelativePath is relative to its parent. For example, location "C:\t", root "bin"
        /// and child "x" give "C:\t\bin" and "C:\t\bin\x".
        /// </summary>
        internal static void CreateFolderTree(string location, AsmPath root)
        {
            Directory.CreateDirectory(location + "\\" + root.RelativePath);
            foreach (var a in root.Child)
                CreateFolderTree(location + "\\" + root.RelativePath, a);
        }
        /// <summary>
        /// Walks the tree the same way as CreateFolderTree. It copies each node's files from their
        /// source paths into the matching folder, overwriting existing files and clearing their
        /// attributes.
        /// </summary>
        internal static void CopyFileFromSRCToTemp(string location, AsmPath root)
        {
            foreach (var a in root.Files)
            {
                File.Copy(a.FullFileNameSrc, location + "\\" + root.RelativePath + "\\" + a.FileName, true);
                File.SetAttributes(location + "\\" + root.RelativePath + "\\" + a.FileName, FileAttributes.Normal);
            }
            foreach (var a in root.Child)
                CopyFileFromSRCToTemp(location + "\\" + root.RelativePath, a);
        }

        public static string UnpackPackage(string fileName, out AsmPath root, out AsmScripts scripts, out Settings settings,
            out AsmDTSes dtses, out AsmReports rpts, out AsmBats bats)
        {
            AsmUp.SendMessage("Старт распаковки пакета обновления");
            AsmUp.SendMessage(fileName);
            string result = "";
            Settings resSet = null;
            AsmPath resRoot = null;
            AsmScripts resScripts = null;
            AsmDTSes resDTSes = null;
            AsmReports resReports = null;
            AsmBats resBatches = null;
            try
            {
                using (var zt = new ZipTools(fileName, false))
                    result = zt.DeCompressFolder(Path.GetTempPath(), true);
                // TryLoad returns null instead of throwing, so an unreadable AsmSettings.xml fails
                // on the next line and reaches the catch below.
                resSet = Settings.TryLoad(result + "\\AsmSettings.xml");
                resSet.RestrSrcPath = result + "\\" + resSet.RestrFileName;
                // AsmPath.xml and AsmScripts.xml must exist, because FileMode.Open throws
                // otherwise. The DTS, report and batch files below are optional, and their results
                // stay null when the files are absent.
                using (var fs = new FileStream(result + "\\AsmPath.xml", FileMode.Open))
                {
                    var xs = new XmlSerializer(typeof(AsmPath));
                    resRoot = xs.Deserialize(fs) as AsmPath;
                    resRoot.CorrectFileSrcPathToTempFolder(result);
                }
                using (var fs = new FileStream(result + "\\AsmScripts.xml", FileMode.Open))
                {
                    var xs = new XmlSerializer(typeof(AsmScripts));
                    resScripts = xs.Deserialize(fs) as AsmScripts;
                }
                if (File.Exists(result + "\\AsmDTSes.xml"))
                {
                    using (var fs = new FileStream(result + "\\AsmDTSes.xml", FileMode.Open))
                    {
                        var xs = new XmlSerializer(typeof(AsmDTSes));
                        resDTSes = xs.Deserialize(fs) as AsmDTSes;
                    }
                }
                if (File.Exists(result + "\\AsmReports.xml"))
                {
                    using (var fs = new FileStream(result + "\\AsmReports.xml", FileMode.Open))
                    {
                        var xs = new XmlSerializer(typeof(AsmReports));
                        resReports = xs.Deserialize(fs) as AsmReports;
                    }
                }
                if (File.Exists(result + "\\AsmBats.xml"))
                {
                    using (var fs = new FileStream(result + "\\AsmBats.xml", FileMode.Open))
                    {
                        var xs = new XmlSerializer(typeof(AsmBats));
                        resBatches = xs.Deserialize(fs) as AsmBats;
                    }
                }
            }
            catch (Exception)
            {
                // On any failure every result is cleared and the exception is rethrown, so the
                // finally block hands out nulls rather than partly loaded objects.
                AsmUp.SendMessage("Не удалось распаковать пакет");
                resSet = null;
                resRoot = null;
                resScripts = null;
                resDTSes = null;
                resReports = null;
                resBatches = null;
                throw;
            }
            finally
            {
                root = resRoot;
                scripts = resScripts;
                settings = resSet;
                dtses = resDTSes;
                rpts = resReports;
                bats = resBatches;
            }

            return result;
        }
    }
}
