/*
 * Runs one SQL script step of an update on the work base, on the view base of a double-base host,
 * and on each session passed in. Before running on a base, it asks dbo.x_IsScriptExists whether
 * the script's GUID is already recorded there. After running, it records the GUID and name with
 * dbo.x_AddScript, so each base runs a given script once.
 */
#region

using System;
using System.Collections.Generic;
using MalibuSrv;

#endregion

namespace AsmUp
{
  public sealed class ScriptAlgorithm
  {
    /// <summary>
    /// Any non-zero result means the script was already run. A null result or a failed query counts
    /// as not run, so the script would execute again.
    /// </summary>
    private static bool IsScriptExists(UserSession session,Guid guid)
    {
      try
      {
        var res = session.ExecSqlScalar(String.Format("select dbo.x_IsScriptExists('{0}')", guid));
        if(res!=null)
        {
          // The unboxing cast expects an int; any other type throws, is logged, and gives false.
          var r = (int) res;
          return r != 0;
        }
      }
      catch(Exception ex)
      {
        GenTools.Log.ExcSave(ex);
      }
      return false;
    }
    private static void SetScriptState(UserSession session, Guid guid,string name, string antipod)
    {
      try
      {
        // Single quotes in the name and antipod are doubled so they stay inside the SQL literals,
        // and null becomes an empty string. The third argument is always empty.
        session.ExecSqlNonQuery(String.Format("dbo.x_AddScript '{0}', '{1}', '', '{2}'", (name ?? "").Replace("'", "''"), guid, (antipod ?? "").Replace("'", "''")));
      }
      catch(Exception ex)
      {
        GenTools.Log.ExcSave(ex);
      }
    }
    public static void Exec(List<UserSession> sessions, UpdateSequencePart part, AsmScripts scripts)
    {
      if (part == null)
      {
        throw new ArgumentNullException("part");
      }
      if (scripts == null)
      {
        throw new ArgumentNullException("scripts");
      }
      if (part.SType != SequenceType.Script)
      {
        throw new ArgumentException("part");
      }
      var asmScript = scripts.GetScriptByGUID(part.ObjectGuid);
      if (asmScript == null)
      {
        throw new Exception("Не удалось найти скрипт");
      }
      if ((asmScript.Target & eScriptTarget.Work) == eScriptTarget.Work)
      {
        AsmUp.SendMessage("Выполнение скрипта: " + asmScript.Name + " на рабочей базе");
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase != null)
        {
          if(IsScriptExists(AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase, asmScript.Guid))
          {
            AsmUp.SendMessage("Скрипт уже был проведён на базе");
          }
          else
          {
            // If ExecuteScript throws, SetScriptState is not reached and the rest of this step is
            // skipped, so the script still counts as not run.
            SqlScriptHelper.ExecuteScript(AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase.GetConnection(), asmScript.Body);
            SetScriptState(AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase, asmScript.Guid, asmScript.Name, "");
          }
        }
      }
      if (AsmUp.CurrentAsmUp.CurrentHostSettings.IsDoubleBase && (asmScript.Target & eScriptTarget.View) == eScriptTarget.View)
      {
        AsmUp.SendMessage("Выполнение скрипта: " + asmScript.Name + " на базе просмотра");
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase != null)
        {
          if (IsScriptExists(AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase, asmScript.Guid))
          {
            AsmUp.SendMessage("Скрипт уже был проведён на базе");
          }
          else
          {
            SqlScriptHelper.ExecuteScript(AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase.GetConnection(), asmScript.Body);
            SetScriptState(AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase, asmScript.Guid, asmScript.Name, "");
            
          }
        }
      }
      // Sessions ignore the Target flags but use the same run-once check.
      foreach (var ses in sessions)
      {
        AsmUp.SendMessage("Выполнение скрипта: " + asmScript.Name + " на базе " + ses.DbInfo.DatabaseTitle);
        if(IsScriptExists(ses, asmScript.Guid))
        {
          AsmUp.SendMessage("Скрипт уже был проведён на базе");
        }
        else
        {
          SqlScriptHelper.ExecuteScript(ses.GetConnection(), asmScript.Body);
          SetScriptState(ses, asmScript.Guid, asmScript.Name, "");
        }
      }
    }
  }

}
