/*
 * Supplies the four column texts for an AsmReport row in a list view: caption, report GUID,
 * action, target. CommonListViewStub.CreateListViewItem builds the item from them in this order.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using MalibuSrv;
using System.Xml.Serialization;
using GenTools;
using System.IO.Compression;
using System.Data.SqlClient;

namespace AsmUp
{
    public sealed class AsmReportGUIStab : CommonListViewStub<AsmReport, AsmReportGUIStab>
    {
        public override string[] GetStringArray(AsmReport obj)
        {
            return new string[] 
            { 
                obj.Caption, 
                obj.ReportGUID.ToString(), 
                obj.Action.ToString(),
                obj.Target.ToString()
            };
        }
    }
}
