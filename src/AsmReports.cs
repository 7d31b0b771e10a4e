/*
 * Holds the package's reports, stored in AsmReports.xml, and adds them to an update sequence as
 * Report steps only at the AfterRestr stage.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AsmUp
{
	public class AsmReports : AsmPart
	{
		#region Fields

		private List<AsmReport> _Reports = new List<AsmReport>();

		#endregion

		#region Properties

		[XmlElement]
		public List<AsmReport> Reports
		{
			get { return _Reports; }
			set { _Reports = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Linear search on ObjectGUID that returns the first match, or null.
		/// </summary>
		public AsmReport GetReportByGUID(Guid guid)
		{
			foreach (AsmReport rep in _Reports)
			{
				if (rep.ObjectGUID == guid)
					return rep;
			}
			return null;
		}

		#endregion

		#region Implements AsmPart

		public override string FileName
		{
			get { return "AsmReports.xml"; }
		}

		/// <summary>
		/// All reports are added whatever their own Action: with order 3 and two reports they get 3
		/// and 4. Any other stage adds nothing, and the caller's order value is unchanged.
		/// </summary>
		public override void CreateSelfSequence(UpdateSequence sequence, eScriptAction action, int order)
		{
            if (action == eScriptAction.AfterRestr)
            {
                foreach (AsmReport rep in _Reports)
                {
                    sequence.Sequences.Add(new UpdateSequencePart(rep.ObjectGUID, SequenceType.Report, order++));
                }
            }
		}

		#endregion
	}
}
