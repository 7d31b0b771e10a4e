/*
 * Turns an AsmScript into the three column texts of a list view row: its name, action and target.
 */
using System;

namespace AsmUp.GUI
{
    public class AsmScriptGUIStab : CommonListViewStub<AsmScript, AsmScriptGUIStab>
    {
        public override string[] GetStringArray(AsmScript obj)
        {
            return new string[] { obj.Name, obj.Action.ToString(), obj.Target.ToString() };
        }
    }
}
