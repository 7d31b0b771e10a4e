/*
 * Turns an AsmBat into a two-column list view row, caption then action, for
 * CommonListViewStub.CreateListViewItem.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using MalibuSrv;
using GenTools;

namespace AsmUp.GUI 
{
    public class AsmBatGUIStab : CommonListViewStub<AsmBat, AsmBatGUIStab>
    {
        public override string[] GetStringArray(AsmBat obj)
        {
            return new string[] 
            { 
                obj.Caption,
                obj.Action.ToString()
            };
        }
    }
}
