/*
 * Replaces one file of an update on disk. Exec looks the file up by the part's GUID and creates
 * its destination folder with ValidatePath. If the destination already exists, Exec first frees it
 * according to the replace mode, by closing or killing other processes that have it loaded as a
 * module. It then renames the old file to a unique '.$$$' name. Finally it copies the new file in
 * unless WhenCopy is Never.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using AsmUp.GUI;
using GenTools;

#endregion

namespace AsmUp
{
  public sealed class FileAlgorithm
  {
    /// <summary>
    /// Creates each missing folder above the file named by value and returns that folder rebuilt
    /// with backslashes. On any error it returns the startup folder with a trailing backslash. For
    /// example 'C:\a\b\f.dll' splits into 'C:', 'a', 'b', so 'C:\a' and then 'C:\a\b' are created
    /// if absent.
    /// </summary>
    internal static string ValidatePath(string value)
    {
      try
      {
        var fldr = "";
        // GetFullPath turns the backslashes into '/' under Mono, where a folder may be split by either.
        var pathPart = Path.GetDirectoryName(Path.GetFullPath(value)).Split('\\', '/');
        fldr = pathPart[0];
        for (int i = 1; i < pathPart.Length; i++)
        {
          fldr += "\\" + pathPart[i];
          if (!Directory.Exists(fldr))
          {
            Directory.CreateDirectory(fldr);
          }
        }
        return fldr;
      }
      catch
      {
        return Application.StartupPath + "\\";
      }
    }

    public static void Exec(UpdateSequencePart seq, AsmPath root)
    {
      if (seq == null)
      {
        throw new ArgumentNullException("seq");
      }
      if (root == null)
      {
        throw new ArgumentNullException("root");
      }
      var file = root.GetFileByGuid(seq.ObjectGuid);
      if (file == null)
      {
        throw new Exception("Не удалось найти файл");
      }
      AsmUp.SendMessage("Обновление файла: " + file.FileName);
      try
      {
        // A fresh GUID in the name keeps the renamed old copy from clashing with one left by an
        // earlier update.
        var fileGarbage = file.DistanationPath + "." + Guid.NewGuid() + ".$$$";
        ValidatePath(file.DistanationPath);
        if (File.Exists(file.DistanationPath))
        {
          switch (file.ReplaceMode)
          {
            case eFileReplaceMode.PessimisticHard:
              KillAllHard(file);
              break;
            case eFileReplaceMode.PessimisticSoft:
              KillAllSoft(file);
              break;
            case eFileReplaceMode.Optimistic:
              break;
          }
          File.Delete(fileGarbage);
          // Moving the old file aside frees the destination path for File.Copy, which fails when
          // the target already exists.
          if (File.Exists(file.DistanationPath))
          {
            File.Move(file.DistanationPath, fileGarbage);
          }
        }
        if (file.WhenCopy != eFielsTimes.Never)
        {
          File.Copy(file.FullFileNameSrc, file.DistanationPath);
        }
      }
      catch (Exception ex)
      {
        // Failures are logged and passed on, so the part stays unfinished and the update stops.
        Log.ExcSave(ex);
        throw;
      }
    }
    /// <summary>
    /// Asks each other process that has the destination loaded as a module to close its main
    /// window, then waits for it to end. Processes whose modules cannot be read fall into the empty
    /// catch and are skipped.
    /// </summary>
    private static void KillAllSoft(AsmFile file)
    {
      var processes = Process.GetProcesses();
      foreach (var p in processes)
      {
        try
        {
          if (p.Id == Process.GetCurrentProcess().Id)
          {
            continue;
          }

          foreach (ProcessModule m in p.Modules)
          {
            if (m.FileName.Equals(file.DistanationPath, StringComparison.OrdinalIgnoreCase))
            {
              AsmUp.SendMessage("Закрытие приложения: " + p.ProcessName);
              p.CloseMainWindow();
              p.WaitForExit();
              p.Close();
              break;
            }
          }
        }
        catch (Exception)
        {
        }
      }
    }
    /// <summary>
    /// Same scan as KillAllSoft, but matching processes are killed without waiting for them to
    /// exit.
    /// </summary>
    private static void KillAllHard(AsmFile file)
    {
      var processes = Process.GetProcesses();
      foreach (var p in processes)
      {
        try
        {
          if (p.Id == Process.GetCurrentProcess().Id)
          {
            continue;
          }

          foreach (ProcessModule m in p.Modules)
          {
            if (m.FileName.Equals(file.DistanationPath, StringComparison.OrdinalIgnoreCase))
            {
              AsmUp.SendMessage("Жёсткое закрытие приложения: " + p.ProcessName);
              p.Kill();
              break;
            }
          }
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
