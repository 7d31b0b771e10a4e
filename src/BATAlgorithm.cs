/*
 * Runs one batch-file step of an update. It finds the script by the part's GUID, writes it next to
 * the executable as '<Caption>.bat', starts it, and waits for it to exit when its WaitForExit flag
 * is set.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
#endregion

namespace AsmUp
{
  public sealed class BATAlgorithm
  {
    public static void Exec(UpdateSequencePart part, AsmBats bats)
    {
      if (part == null)
      {
        throw new ArgumentNullException("part");
      }
      if (bats == null)
      {
        throw new ArgumentNullException("bats");
      }
      if (part.SType != SequenceType.BatFile)
      {
        throw new ArgumentException("part");
      }
      var asmBat = bats.GetBatByGUID(part.ObjectGuid);
      if (asmBat == null)
      {
        throw new Exception("Не удалось bat файл");
      }
      var fn = Application.StartupPath + "\\" + asmBat.Caption + ".bat";
      if (File.Exists(fn))
      {
        // Attributes are reset so that a read-only copy left by an earlier run can still be
        // deleted.
        File.SetAttributes(fn, FileAttributes.Normal);
        File.Delete(fn);
      }
      File.WriteAllText(fn, asmBat.Body, Encoding.Default);
      using (var p = Process.Start(fn))
      {
        if (asmBat.WaitForExit)
        {
          p.WaitForExit();
        }
      }
    }
  }
}
