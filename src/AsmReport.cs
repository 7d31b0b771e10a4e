/*
 * Represents one report of a package, built from an XML body whose Report element carries a
 * ReportGUID attribute and a Caption child. CreateAsmReport runs the protected constructor, which
 * parses the body, and gives null if that fails. The public constructor serves XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace AsmUp
{
	public class AsmReport
	{
		#region Fields

		/// <summary>
		/// Identity that sequence steps refer to; it is separate from ReportGUID, which comes from
		/// the body.
		/// </summary>
		private Guid _objectGUID = Guid.NewGuid();
		private Guid _reportGUID = Guid.Empty;
		private string _caption = "";
		private eScriptTarget _target = eScriptTarget.Work;
		private eDTSAction _action;
		private string _body = "";

		#endregion

		#region Properties

		[ReadOnly(true)]
		public Guid ObjectGUID
		{
			get { return _objectGUID; }
			set { _objectGUID = value; }
		}

		[ReadOnly(true)]
		[XmlAttribute]
		public Guid ReportGUID
		{
			get { return _reportGUID; }
			set { _reportGUID = value; }
		}

		[ReadOnly(true)]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		public eScriptTarget Target
		{
			get { return _target; }
			set { _target = value; }
		}

		public eDTSAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		[ReadOnly(true)]
		public string Body
		{
			// For Delete reports the getter returns an empty string, while the stored body is
			// kept.
			get { return Action == eDTSAction.Delete ? "" : _body; }
			set { _body = value; }
		}

		#endregion

		public AsmReport() { }

		protected AsmReport(string body, eDTSAction action)
		{
			_action = action;
			// The parser sets GUID, caption and body; a missing element, attribute or bad GUID
			// throws from here.
			ParseReportProtocol(body);
		}

		#region Private methods

		private void ParseReportProtocol(string body)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(body);
			_reportGUID = new Guid(document["Report"].Attributes["ReportGUID"].Value);
			_caption = document["Report"]["Caption"].InnerText;
			// Stored last, so the body is kept only after both lookups have succeeded.
			_body = body;
		}

		#endregion

		/// <summary>
		/// Any exception from construction becomes null, so callers must check the result.
		/// </summary>
		public static AsmReport CreateAsmReport(string body, eDTSAction action)
		{
			try
			{
				return new AsmReport(body, action);
			}
			catch { return null; }
		}
	}
}
