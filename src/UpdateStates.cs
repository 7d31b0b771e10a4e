/*
 * Two XML-serializable holders: DBUpdateState keeps a server name and a database name, and
 * BINUpdateState keeps an executable folder path. Neither has behavior beyond its properties.
 */
using System.Xml.Serialization;

namespace AsmUp
{
	public sealed class DBUpdateState
	{
		#region Fields

		private string _server;
		private string _database;

		#endregion

		#region Properties
		
		/// <summary>
		/// Written as child elements rather than attributes.
		/// </summary>
		[XmlElement]
		public string Server
		{
			get { return _server; }
			set { _server = value; }
		}

		[XmlElement]
		public string Database
		{
			get { return _database; }
			set { _database = value; }
		}

		#endregion
	}

	public sealed class BINUpdateState
	{
		#region Fields

		private string _execFolder;

		#endregion

		#region Properties
		
		[XmlElement]
		public string ExecFolder
		{
			get { return _execFolder; }
			set { _execFolder = value; }
		}

		#endregion
	}
}
