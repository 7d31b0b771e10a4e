/*
 * Describes one script entry of an update package: a caption, a body text, the update stage it
 * runs at, whether to wait for it to exit, and a GUID. XmlSerializer stores it inside AsmBats, and
 * sequence steps refer to an entry by that GUID.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

namespace AsmUp
{
	public class AsmBat
	{
		#region Fields

		/// <summary>
		/// A fresh GUID is made for each new instance; loading from XML replaces it with the stored
		/// value through the setter.
		/// </summary>
		private Guid _objectGUID = Guid.NewGuid();
		private string _caption = "";
		private eScriptAction _action = eScriptAction.AfterUpdate;
		private string _body = "";
		private bool _waitForExit = true;

		#endregion

		#region Properties

		/// <summary>
		/// ReadOnly only blocks editing in a property grid; XmlSerializer still reads and writes
		/// the value.
		/// </summary>
		[XmlElement]
		[ReadOnly(true)]
		public string Body
		{
			get { return _body; }
			set { _body = value; }
		}

		[XmlAttribute]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		[XmlElement]
		public eScriptAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		[XmlAttribute]
		[ReadOnly(true)]
		public Guid ObjectGuid
		{
			get { return _objectGUID; }
			set { _objectGUID = value; }
		}

        /// <summary>
        /// Has no XML attribute, so XmlSerializer writes it as an element by default; it starts as
        /// true.
        /// </summary>
        public bool WaitForExit
        {
            get
            {
                return _waitForExit;
            }
            set
            {
                _waitForExit = value;
            }
        }
		#endregion

		#region .ctor

		public AsmBat() { }

		public AsmBat(string caption, string body, eScriptAction action)
			: this()
		{
			_caption = caption;
			_body = body;
			_action = action;
		}

		#endregion
	}
}
