/*
 * Applies one report step of an update. A report is loaded by writing its body to a temporary file
 * and sending that path to the plug-in manager. It is deleted by sending its report GUID instead.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MalibuSrv;
using SansaraSrv;

#endregion

namespace AsmUp
{
  public sealed class ReprotAlgorithm
  {
    /// <summary>
    /// Looks up the report by the part's GUID, then loads or deletes it in the work base and, on a
    /// double-base host, in the view base, depending on its Target flags, and in every listed session.
    /// </summary>
    public static void Exec(List<UserSession> sessions,UpdateSequencePart part, AsmReports rpts)
    {
      if (part == null)
      {
        throw new ArgumentNullException("part");
      }
      if (rpts == null)
      {
        throw new ArgumentNullException("rpts");
      }
      if (part.SType != SequenceType.Report)
      {
        throw new ArgumentException("part");
      }
      var asmReport = rpts.GetReportByGUID(part.ObjectGuid);
      if (asmReport == null)
      {
        throw new Exception("Не удалось найти ДТС протокол");
      }
      // On a double-base host, a report flagged both Work and View is processed twice, once per
      // base. With WorkBase null, only the message is sent.
      if ((asmReport.Target & eScriptTarget.Work) == eScriptTarget.Work)
      {
        AsmUp.SendMessage("Загрука отчёта: " + asmReport.Caption + " в рабочую базу");
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase != null)
        {
          ProcessReport(AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase, asmReport);
        }
      }
      if (AsmUp.CurrentAsmUp.CurrentHostSettings.IsDoubleBase && ((asmReport.Target & eScriptTarget.View) == eScriptTarget.View))
      {
        AsmUp.SendMessage("Загрука отчёта: " + asmReport.Caption + " в базу просмотра");
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase != null)
        {
          ProcessReport(AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase, asmReport);
        }
      }
      foreach (var ses in sessions)
      {
        AsmUp.SendMessage("Загрука отчёта: " + asmReport.Caption + " в базу " + ses.DbInfo.DatabaseTitle);
        ProcessReport(ses, asmReport);
      }
    }

    public static void ProcessReport(UserSession session, AsmReport report)
    {
      switch (report.Action)
      {
        case eDTSAction.Insert:
          var fn = Path.GetTempFileName();
          File.WriteAllText(fn, report.Body, Encoding.Default);
          // The second argument is passed as false, and no error slot is passed, so nothing is
          // read back after the load.
          SansaraStatic.PlugMng.GenerateMessage("LoadReport", null, new object[] { fn, false, session});
          break;
        case eDTSAction.Delete:
          SansaraStatic.PlugMng.GenerateMessage("DeleteReportFromBase", null, new object[] { report.ReportGUID, session });
          break;
      }
    }
  }
}
