/*
 * Holds the package's DTS items, stored in AsmDTSes.xml, and adds them to an update sequence as
 * DTS steps only at the AfterRestr stage.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AsmUp
{
	public class AsmDTSes : AsmPart
	{
		#region Fields

		private List<AsmDTS> _DTS = new List<AsmDTS>();

		#endregion

		#region Properties

		[XmlElement]
		public List<AsmDTS> DTS
		{
			get { return _DTS; }
			set { _DTS = value; }
		}

		#endregion

		/// <summary>
		/// Returns the first item whose ObjectGUID matches, or null.
		/// </summary>
		public AsmDTS GetDTSByGUID(Guid guid)
		{
			foreach (AsmDTS dts in _DTS)
			{
				if (dts.ObjectGUID == guid)
					return dts;
			}
			return null;
		}

		#region Implements AsmPart

		public override string FileName
		{
			get { return "AsmDTSes.xml"; }
		}

		/// <summary>
		/// Every item is added whatever its own Action, numbered upward from order in list order;
		/// any other stage adds nothing.
		/// </summary>
		public override void CreateSelfSequence(UpdateSequence sequence, eScriptAction action, int order)
		{
            if (action == eScriptAction.AfterRestr)
            {
                foreach (AsmDTS dts in _DTS)
                {
                    sequence.Sequences.Add(new UpdateSequencePart(dts.ObjectGUID, SequenceType.DTS, order++));
                }
            }
		}

		#endregion
	}
}
