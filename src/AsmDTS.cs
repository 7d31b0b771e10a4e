/*
 * Represents one DTS item of a package, built from an XML body whose Main element supplies the
 * protocol GUID and the caption. CreateDTS builds an item from text by running the protected
 * constructor, which parses the body, and returns null if anything in that fails. The
 * parameterless constructor and settable properties let XmlSerializer rebuild items from a package
 * file without parsing again.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace AsmUp
{
	public class AsmDTS
	{
		private eDTSAction _action;
		private string _caption = "";
		private string _body = "";
		private Guid _protocolGUID = Guid.Empty;
		private eScriptTarget _target = eScriptTarget.Work;
		/// <summary>
		/// Identity that sequence steps refer to; deserialization replaces it with the stored
		/// value.
		/// </summary>
		private Guid _objectGUID = Guid.NewGuid();

		public AsmDTS() { }

		#region Properties

		[ReadOnly(true)]
		public Guid ObjectGUID
		{
			get { return _objectGUID; }
			set { _objectGUID = value; }
		}
		
		public eScriptTarget Target
		{
			get { return _target; }
			set { _target = value; }
		}

		[ReadOnly(true)]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		[ReadOnly(true)]
		public string Body
		{
			// For Delete items the getter returns an empty string, while the stored field keeps
			// its text.
			get { return Action == eDTSAction.Delete ? "" : _body; }
			set { _body = value; }
		}

		[XmlAttribute]
		[ReadOnly(true)]
		public Guid ProtocolGUID
		{
			get { return _protocolGUID; }
			set { _protocolGUID = value; }
		}

		[XmlAttribute]
		public eDTSAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		#endregion

		/// <summary>
		/// Malformed XML, a missing Main, FORMAT_GUID or PROTOCOL element, or a badly formed GUID
		/// makes the parse throw out of this constructor.
		/// </summary>
		protected AsmDTS(string body, eDTSAction action)
		{
			_body = body;
			_action = action;
			ParseDTSProtocol(_body);
		}

		/// <summary>
		/// Every exception from construction is swallowed, so callers must check for null.
		/// </summary>
		public static AsmDTS CreateDTS(string body, eDTSAction action)
		{
			try
			{
				return new AsmDTS(body, action);
			}
			catch
			{
				return null;
			}
		}

		#region Private methods

		private void ParseDTSProtocol(string body)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(body);
			this._protocolGUID = new Guid(document["Main"]["FORMAT_GUID"].InnerText);
			this._caption = document["Main"]["PROTOCOL"].InnerText;
		}

		#endregion
	}
}
