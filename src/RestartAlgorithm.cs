/*
 * Disposes the current AsmUp instance, starts the named executable, then kills its own process at
 * once.
 */
#region

using System.Diagnostics;

#endregion

namespace AsmUp
{
  public sealed class RestartAlgorithm
  {
    public static void ReStart()
    {
      AsmUp.CurrentAsmUp.Dispose();

      Process.Start("MalibuOperative.exe");
      Process.GetCurrentProcess().Kill();
    }
  }

}
