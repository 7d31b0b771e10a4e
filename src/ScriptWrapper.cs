/*
 * Holds a named script body with its action. Every instance passed to RegisterScript is kept in a
 * static list. InsertIntoListAndRegister builds a two-column ListView item with a fixed label and
 * the script's name. It registers the script even when no ListView is given.
 */
using System;
using System.Collections.Generic;
using AsmUp.Properties;
using System.Windows.Forms;

namespace AsmUp
{
    sealed class ScriptWrapper
    {
        private string _name;
        private string _body;
        private eScriptActions _action;

        internal ScriptWrapper(string name, string body, eScriptActions action)
        {
            _name = name;
            _body = body;
            _action = action;
        }

        #region Properties
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }
        public eScriptActions Action
        {
            get { return _action; }
            set { _action = value; }
        }
        #endregion

        /// <summary>
        /// Nothing shown here removes entries, so a script registered twice is stored twice.
        /// </summary>
        static List<ScriptWrapper> _scripts = new List<ScriptWrapper>();
        internal static void RegisterScript(ScriptWrapper script)
        {
            _scripts.Add(script);
        }
        internal static void InsertIntoListAndRegister(ListView lv, ScriptWrapper sw)
        {
            ListViewItem lvi = new ListViewItem( "Скрипт");
            lvi.SubItems.Add(sw.Name);
            lvi.Tag = sw;
            if (lv != null)
            {
                lv.Items.Add(lvi);
            }
            RegisterScript(sw);
        }
    }
}
