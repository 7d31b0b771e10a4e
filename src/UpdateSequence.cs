/*
 * Holds the ordered steps of one package update and runs them, saving progress after each finished
 * step so that an interrupted update can resume. This includes an update that restarts the process
 * on purpose. Progress lives in machine-wide isolated storage as Sequence.<PackageGUID>.xml:
 * TrySave writes it, TryLoad reads it back, and the Clear methods delete it. Execute sends each
 * unfinished step, by its type, to an algorithm class together with the shared session list and
 * the matching part of the AsmUpdate. When everything is complete, it marks the package loaded
 * and, for a double-base host, rebuilds the package into the export folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO.IsolatedStorage;
using System.IO;
using GenTools;
using System.Windows.Forms;
using MalibuSrv;

namespace AsmUp
{
    public class UpdateSequence
    {
        /// <summary>
        /// Steps in execution order; each carries its own finished flag, and that flag is what gets
        /// saved.
        /// </summary>
        List<UpdateSequencePart> _sequences = new List<UpdateSequencePart>();
        /// <summary>
        /// Also makes up the storage file name, so two sequences with the same GUID share one file.
        /// </summary>
        string _packageGUID;

        public UpdateSequence(string guid)
        {
            _packageGUID = guid;
        }

        /// <summary>
        /// Needed by XmlSerializer in TryLoad.
        /// </summary>
        public UpdateSequence() { }

        [XmlElement]
        public List<UpdateSequencePart> Sequences
        {
            get { return _sequences; }
            set { _sequences = value; }
        }
        [XmlAttribute]
        public string PackageGUID
        {
            get { return _packageGUID; }
            set { _packageGUID = value; }
        }

        public bool Execute(AsmUpdate upd)
        {                        
            // Marks the package as in process before any step runs, even on a call where every
            // step is already finished.
            AsmUp.CurrentAsmUp.CurrentHostSettings.SetPckStatus(upd.Settings.PckGUID, upd.PackageFileName, eMupStatuses.InProcess, upd.Settings.AddInfo );
            bool allFinished = true;
            // For a single-base package the shared session list is reset to empty before the steps
            // run; with MultiBase the existing sessions carry over.
            if (!upd.Settings.MultiBase)
            {
                AsmUp.CurrentAsmUp.CurrentHostSettings.AllSessions = new List<UserSession>();
            }
            foreach (UpdateSequencePart seq in _sequences)
            {
                // Steps finished earlier, for example before a restart, are skipped, so a resumed
                // run starts at the first unfinished step.
                if (!seq.IsFinished)
                {
                    try
                    {
                        // Set false as soon as any step still has to run in this call, so the
                        // completion block below runs only on a call that finds every step already
                        // finished.
                        allFinished = false;
                        switch (seq.SType)
                        {
                            case SequenceType.Script:
                                ScriptAlgorithm.Exec(AsmUp.CurrentAsmUp.CurrentHostSettings.AllSessions, seq, upd.Scripts);
                                break;
                            case SequenceType.Restruct:
                                RestructAlgorithm.Exec(AsmUp.CurrentAsmUp.CurrentHostSettings.AllSessions, seq, upd.Settings);
                                break;
                            case SequenceType.Restart:
                                // The flag is set and saved before ReStart so that this step does
                                // not run again after the restart.
                                seq.IsFinished = true;
                                UpdateSequence.TrySave(this);
                                RestartAlgorithm.ReStart();
                                break;
                            case SequenceType.FileUpdate:
                                FileAlgorithm.Exec(seq, upd.Root);
                                break;
                            case SequenceType.DTS:
                                DTSAlgorithm.Exec(AsmUp.CurrentAsmUp.CurrentHostSettings.AllSessions, seq, upd.DTSes);
                                break;
                            case SequenceType.Report:
                                ReprotAlgorithm.Exec(AsmUp.CurrentAsmUp.CurrentHostSettings.AllSessions, seq, upd.Reports);
                                break;
							case SequenceType.BatFile:
								BATAlgorithm.Exec(seq, upd.Bats);
								break;
                            // Unknown step types do nothing but are still marked finished below.
                            default:
                                break;
                        }

                        // Saving after each step means a later run repeats only the step that was
                        // in progress.
                        seq.IsFinished = true;
                        UpdateSequence.TrySave(this);
                    }
                    catch (Exception exc)
                    {
                        // On failure the message is shown and logged, and the method returns
                        // false; the failing step stays unfinished, and earlier steps keep their
                        // saved state.
                        AsmUp.SendMessage(exc.Message);
                        Log.ExcSave(exc, false);
                        return false;
                    }
                }
            }
            if (allFinished)
            {
                if (AsmUp.CurrentAsmUp.CurrentHostSettings.IsDoubleBase)
                {
                    // The stage counter is raised, and the package is rebuilt in a new temp folder
                    // from Root, DTSes, Reports, Scripts and Bats.
                    upd.Settings.PckStage += 1;
                    string path = Path.GetTempPath();
                    path += Guid.NewGuid().ToString();
                    Directory.CreateDirectory(path);
                    string fn = PackTools.CompilePackage(path, upd.Settings, new AsmPart[] { upd.Root, upd.DTSes, upd.Reports, upd.Scripts, upd.Bats });
                    // File.Move throws when the target exists, so an export file with the same
                    // name is deleted first.
                    if (File.Exists(AsmUp.CurrentAsmUp.CurrentHostSettings.ExportPath + "\\" + Path.GetFileName(fn)))
                    {
                        File.Delete(AsmUp.CurrentAsmUp.CurrentHostSettings.ExportPath + "\\" + Path.GetFileName(fn));
                    }
                    File.Move(fn, AsmUp.CurrentAsmUp.CurrentHostSettings.ExportPath + "\\" + Path.GetFileName(fn));
                }
                // The final status is Loded, recorded with an empty file name.
                AsmUp.CurrentAsmUp.CurrentHostSettings.SetPckStatus(upd.Settings.PckGUID, "", eMupStatuses.Loded, upd.Settings.AddInfo);
                AsmUp.SendMessage("Обновление \r\n" + upd.PackageFileName + "\r\nУспешно загруженно");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins every stored sequence file, each preceded by a CRLF. Any failure yields an empty
        /// string, so an error looks the same as having no files.
        /// </summary>
        public static string GetStorageXML()
        {
            try
            {
                StringBuilder ret = new StringBuilder();
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    string[] files = storage.GetFileNames("Sequence.*.xml");
                    foreach (string fn in files)
                    {

                        IsolatedStorageFileStream isoFilestream =
                            new IsolatedStorageFileStream(fn, FileMode.Open, storage);
                        try
                        {
                            StreamReader sr = new StreamReader(isoFilestream);
                            ret.Append("\r\n");
                            ret.Append(sr.ReadToEnd());
                        }
                        finally
                        {
                            if (isoFilestream != null)
                                isoFilestream.Dispose();
                        }
                    }
                }
                return ret.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns null when no file exists for pckGuid, or when it cannot be read or deserialized.
        /// </summary>
        public static UpdateSequence TryLoad(string pckGuid)
        {
            try
            {
                UpdateSequence res = null;
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    using (IsolatedStorageFileStream isoFilestream = new IsolatedStorageFileStream("Sequence." + pckGuid + ".xml", FileMode.Open, storage))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(UpdateSequence));
                        res = ser.Deserialize(isoFilestream) as UpdateSequence;
                    }
                    return res;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// seq is a package GUID; errors, including a missing file, are ignored.
        /// </summary>
        public static void ClearSequence(string seq)
        {
            try
            {
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    storage.DeleteFile("Sequence." + seq + ".xml");
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes every stored sequence file; the first error ends the loop silently, so later
        /// files may remain.
        /// </summary>
        public static void ClearAllSequences()
        {
            try
            {
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    string[] files = storage.GetFileNames("Sequence.*.xml");
                    foreach (string seq in files)
                    {
                        storage.DeleteFile(seq);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// FileMode.Create overwrites any earlier state for the same package. Failures are
        /// swallowed, so progress can go unsaved without notice.
        /// </summary>
        public static void TrySave(UpdateSequence seq)
        {
            try
            {
                using (IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly())
                {
                    using (IsolatedStorageFileStream isoFilestream = new IsolatedStorageFileStream("Sequence." + seq._packageGUID + ".xml", FileMode.Create, storage))
                    {
                        XmlSerializer ser = new XmlSerializer(typeof(UpdateSequence));
                        ser.Serialize(isoFilestream, seq);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
