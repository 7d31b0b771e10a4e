/*
 * Applies one DTS-protocol step of an update. The protocol is looked up by the part's GUID. Its
 * Target flags decide whether it goes to the host's work base and, on a double-base host, to the
 * view base. It is then applied to every extra session passed in. ProcessDTS loads or deletes it
 * in each base through plug-in manager messages.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using MalibuSrv;
using SansaraSrv;
#endregion

namespace AsmUp
{
  public sealed class DTSAlgorithm
  {
    public static void Exec(List<UserSession> sessions, UpdateSequencePart part, AsmDTSes dtses)
    {
      if (part == null)
      {
        throw new ArgumentNullException("part");
      }
      if (dtses == null)
      {
        throw new ArgumentNullException("dtses");
      }
      if (part.SType != SequenceType.DTS)
      {
        throw new ArgumentException("part");
      }
      var asmDTS = dtses.GetDTSByGUID(part.ObjectGuid);
      if (asmDTS == null)
      {
        throw new Exception("Не удалось найти ДТС протокол");
      }
      // Target is a flag set, so a protocol marked Work and View goes to both bases. A null work
      // base skips only the load; the message has already been sent.
      if ((asmDTS.Target & eScriptTarget.Work) == eScriptTarget.Work)
      {
        AsmUp.SendMessage("Загрука ДТС протокола: " + asmDTS.Caption + " в рабочую базу");
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase != null)
        {
          ProcessDTS(asmDTS, AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase);
        }
      }
      if (AsmUp.CurrentAsmUp.CurrentHostSettings.IsDoubleBase && ((asmDTS.Target & eScriptTarget.View) == eScriptTarget.View))
      {
        AsmUp.SendMessage("Загрука ДТС протокола: " + asmDTS.Caption + " в базу просмотра");
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase != null)
        {
          ProcessDTS(asmDTS, AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase);
        }
      }
      // Every listed session gets the protocol, whatever its Target flags say.
      foreach (var ses in sessions)
      {
        AsmUp.SendMessage("Загрука ДТС протокола: " + asmDTS.Caption + " в базу " + ses.DbInfo.DatabaseTitle);

        ProcessDTS(asmDTS, ses);
      } 
    }
    /// <summary>
    /// Insert writes the body to a temp file and passes that path to the plug-in manager, which
    /// puts an error of the load into the last argument. Delete passes only the protocol GUID.
    /// </summary>
    public static void ProcessDTS(AsmDTS dts, UserSession session)
    {
      switch (dts.Action)
      {
        case eDTSAction.Insert:
          var ex = default(Exception);
          var fn = Path.GetTempFileName();
          File.WriteAllText(fn, dts.Body, System.Text.Encoding.Default);
          // The error comes back in args[2], not in the local ex, because the handler can only
          // write into the array it was given.
          var args = new object[] { fn, session, ex };
          SansaraStatic.PlugMng.GenerateMessage("DTS_LoadProtocol", null, args);
          File.Delete(fn);
          if (args[2] != null)
          {
            throw (Exception)args[2];
          }
          break;
        case eDTSAction.Delete:
          SansaraStatic.PlugMng.GenerateMessage("DTS_DeleteProtocol", null, new object[] { dts.ProtocolGUID, session });
          break;
      }
    }
  }
}
