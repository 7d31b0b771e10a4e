/*
 * Restructures the databases of the update run. Exec picks Standart or Advanced mode from the
 * settings. It then calls ExecSimple or ExecAdvanced for the work base, the view base of a
 * double-base host, and each session. ExecSimple loads a RestructPackage from the source path and
 * runs it at most once per connection string. When ReExportAll is set, ExecAdvanced first protects
 * a virtual-document sender's export sessions. It then deletes documents received from unprotected
 * hosts and clears the export history before calling ExecSimple.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GenTools;
using MalibuSrv;
using MalibuSrv.Restruct;

#endregion

namespace AsmUp
{
  public sealed class RestructAlgorithm
  {
    /// <summary>
    /// Connection strings already restructured in this process. The list is static and never
    /// cleared, so a base reached as both host base and session is restructured only once.
    /// </summary>
    static List<string> allconnections = new List<string>();
    /// <summary>
    /// Restructures the work base, the view base of a double-base host and every listed session, in
    /// Standart or Advanced mode.
    /// </summary>
    public static void Exec(List<UserSession> sessions, UpdateSequencePart sequence, Settings settings)
    {
      AsmUp.SendMessage("Запуск алгоритма реструктуризации");

      if (settings.RestrMode == eRestrMode.Standart)
      {
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase != null)
        {
          ExecSimple(sequence, settings, AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase);
        }
        if(AsmUp.CurrentAsmUp.CurrentHostSettings.IsDoubleBase && AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase!=null)
        {
          ExecSimple(sequence, settings, AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase);
        }
      } 
      // These are two separate ifs. A mode that is neither Standart nor Advanced skips the host
      // bases, but the session loop below still runs ExecAdvanced for it.
      if (settings.RestrMode == eRestrMode.Advanced)
      {
        if (AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase != null)
        {
          ExecAdvanced(sequence, settings, AsmUp.CurrentAsmUp.CurrentHostSettings.WorkBase, false);
        }
        if(AsmUp.CurrentAsmUp.CurrentHostSettings.IsDoubleBase && AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase!=null)
        {
          ExecAdvanced(sequence, settings, AsmUp.CurrentAsmUp.CurrentHostSettings.ViewBase, true);
        }
      }
      foreach (var ses in sessions)
      {
        if (settings.RestrMode == eRestrMode.Standart)
        {
          ExecSimple(sequence, settings, ses);
        }
        else
        {
         
          // A session counts as a view base when HostSettings.IsWorkBase says it is not the work
          // base, and view bases keep their export history.
          ExecAdvanced(sequence, settings, ses, !HostSettings.IsWorkBase(ses));
        }
      }
    }

    private static void ExecSimple(UpdateSequencePart sequence, Settings settings,UserSession session)
    {
      if (allconnections.Contains(session.DbInfo.ConnectionString))
      {
        AsmUp.SendMessage("База данных уже была реструктуризированна");
        return;
      }
      // The string is recorded before the attempt, so a failed restructure is not retried for that
      // connection.
      allconnections.Add(session.DbInfo.ConnectionString);
      
      AsmUp.SendMessage("Выполнение простой реструктуризации");
      RestructPackage package = null;
      try
      {
        package = new RestructPackage(settings.RestrSrcPath, session,AsmUp.SendMessage);
        package.Load();
        // A false result becomes an exception so it takes the same path as a thrown one: message,
        // package log and exception log, after which the update carries on.
        if (!package.Restruct())
        {
          throw new Exception("Не удалось провести реструктуризацию");
        }
      }
      catch (Exception ex)
      {
        AsmUp.SendMessage(ex.Message);
        if (package != null && package.Log != null)
        {
          Log.WriteString(package.Log);
        }
        Log.ExcSave(ex);
      }
     
    }
     
    private static void ExecAdvanced(UpdateSequencePart sequence, Settings settings,UserSession session,bool isView)
    {
      try
      {
        AsmUp.SendMessage("Запуск параметризованной реструктуризации");
        // The protected list is filled and saved before documents are deleted, because
        // IsProtectedHost checks each sender against it.
        if (settings.ReExportAll)
        {
          if (IsVirtualSenderHost(session))
          {
            AsmUp.SendMessage("БД является отправителем виртуальных документов");
            CreateProtectedPckList(settings, session);
            Settings.TrySave(settings);
          }
          DestoyAllUnprotectedHostDocument(settings, session);
          if (!isView&&!IsVirtualSenderHost(session))
          {
            ClearExportHistory(session);
          }
        }
        ExecSimple(sequence, settings, session);
      }
      catch (Exception ex)
      {
        // Errors are only logged, so one failing base does not stop the remaining bases.
        Log.ExcSave(ex);
      }
    }
    /// <summary>
    /// Returns true when x_STDO has any row for the host given by dbo.GetSelfHost; a null result
    /// counts as false. The connection is closed only if this method opened it.
    /// </summary>
    private static bool IsVirtualSenderHost(UserSession session)
    {
      bool res = false;
      using (var c = session.GetConnection())
      {
        bool needClose = false;
        if(c.State == ConnectionState.Closed)
        {
          c.Open();
          needClose = true;
        }
        using (var cmd = new SqlCommand("select count(*) from x_STDO where HostID = dbo.GetSelfHost()", c))
        {
          cmd.CommandTimeout = 0;
          var result = cmd.ExecuteScalar();

          res = result != null && !result.ToString().Equals("0", StringComparison.OrdinalIgnoreCase);
        }
        if(needClose)
        {
          c.Close();
        }
      }
      
      return res;
    }
    /// <summary>
    /// Adds a package entry to settings for each export session with a positive number and status
    /// 1. Each entry is built from this host's ID and the session number.
    /// </summary>
    private static void CreateProtectedPckList(Settings settings, UserSession session)
    {
      AsmUp.SendMessage("Создание списка 'защищённых' пакетов");
      using (var c = session.GetConnection())
      {
        using (var cmd = new SqlCommand("select * from x_DCExportSeance where x_Seance > 0 and x_Status = 1", c))
        {
          cmd.CommandTimeout = 0;
          using (var da = new SqlDataAdapter(cmd))
          {
            var ds = new DataSet();
            da.Fill(ds);
            // Fill opens and closes the connection itself and names the first result table
            // 'Table'.
            foreach (DataRow row in ds.Tables["Table"].Rows)
            {
              settings.ProtectedPck.Add(new DCPackage(session.ThisHost.ID, (int)row["x_Seance"]));
            }
          }
        }
      }
    }
    private static bool IsProtectedHost(Settings settings, int hostID)
    {
      foreach(DCPackage pp in settings.ProtectedPck)
      {
        if(pp.LoadHostID == hostID)
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// For each import session from an unprotected host, runs a batch that deletes that host's rows
    /// from the head table of every document type listed in x_STDO. The batch then deletes the
    /// host's import session and import table records. A host with several import sessions gets the
    /// batch once per row.
    /// </summary>
    private static void DestoyAllUnprotectedHostDocument(Settings settings, UserSession session)
    {
      AsmUp.SendMessage("Удаление всех загруженных документов, не принадлежащих защищённому хосту");
      using(var c = session.GetConnection())
      {
        using(var cmd  = new SqlCommand("select * from x_DCImportSeance where x_Seance > 0",c))
        {
          cmd.CommandTimeout = 0;
          using(var da = new SqlDataAdapter(cmd))
          {
            var ds = new DataSet();
            da.Fill(ds);
            var senderHostID = 0;
            foreach(DataRow row in ds.Tables["Table"].Rows)
            {
              senderHostID = (int)row["x_HostSender"];
              if(!IsProtectedHost(settings, senderHostID))
              {
                // The adapter left the connection closed after Fill, so it is opened here for
                // ExecuteNonQuery and closed again after each batch.
                var openClose = false;
                if (c.State == ConnectionState.Closed)
                {
                  openClose = true;
                  c.Open();
                }
                AsmUp.SendMessage("Удаление документов от хоста: " + senderHostID.ToString());
                cmd.CommandText = @"declare @ht varchar(50)
																			declare @pk varchar(50)
																			declare @hostIDToClear varchar(50)
																			set @hostIDToClear = @senderHostID
																			declare @tmp varchar(5000)

																			declare cur cursor read_only for
																				select d.HeadTable, d.PK_Name 
																				from x_DocTypeDef d
																				inner join x_STDO x on x.DocTypeDef = d.GUID
																				where d.DocTypeDefID > 0
																			open cur

																			fetch next from cur into @ht, @pk
																			while @@fetch_Status = 0
																			begin
																				set @tmp = 'delete from ' + @ht + ' where ' + @pk + '>0 and HOST' + @pk + ' = ' + @hostIDToClear
																				exec (@tmp)
																				fetch next from cur into @ht, @pk
																			end
																			close cur
																			deallocate cur
																			delete from x_DCImportSeance where x_HostSender = cast(@hostIDToClear as int)
																			delete from x_DCImportTable where x_HostSender = cast(@hostIDToClear as int)

";
                // The command object is reused, so its parameters are reset before each run. The
                // host ID goes in as a string because the batch appends it to the dynamic delete
                // text.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@senderHostID", senderHostID.ToString());
                cmd.ExecuteNonQuery();
                if (openClose)
                {
                  c.Close();
                }
              }
              
            }
          }
        }
      }
    }
    /// <summary>
    /// Deletes all export sessions and tables with a positive session number, then reseeds the
    /// identity of x_DCExportSeance to 0 so its numbering starts again.
    /// </summary>
    private static void ClearExportHistory(UserSession session)
    {
      AsmUp.SendMessage("Чистка истории выгрузок");
      using(var c =session.GetConnection())
      {
        var openClose = false;
        if(c.State == ConnectionState.Closed)
        {
          c.Open();
          openClose = true;
        }
        using(var cmd = new SqlCommand(
                    @"
delete from x_DCExportSeance where x_Seance > 0
delete from x_DCExportTable where x_Seance > 0
dbcc checkident('x_DCExportSeance', reseed, 0)",c))
        {
          cmd.CommandTimeout = 0;
          cmd.ExecuteNonQuery();
        }
        if(openClose)
        {
          c.Close();
        }
      }
    }
  }

}
