/*
 * Maps an AsmDTS to the four column texts of its list view row: caption, protocol GUID, action,
 * target. CommonListViewStub.CreateListViewItem builds the row in this order.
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
    public class AsmDTDGUIStab : CommonListViewStub<AsmDTS, AsmDTDGUIStab>
    {
        public override string[] GetStringArray(AsmDTS obj)
        {
            return new string[] 
            { 
                obj.Caption,
                obj.ProtocolGUID.ToString(),
                obj.Action.ToString(),
                obj.Target.ToString()
            };
        }
    }
}
