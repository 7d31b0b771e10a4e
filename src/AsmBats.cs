/*
 * Holds the package's script entries, stored in AsmBats.xml, and turns those that match a given
 * update stage into BatFile steps of an update sequence, in list order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AsmUp
{
	public class AsmBats : AsmPart
	{
		private List<AsmBat> _bats = new List<AsmBat>();

		[XmlElement]
		public List<AsmBat> Bats
		{
			get { return _bats; }
			set { _bats = value; }
		}

        /// <summary>
        /// Linear search that returns the first entry with that GUID, or null when none matches.
        /// </summary>
        public AsmBat GetBatByGUID(Guid guid)
        {
            foreach (AsmBat bat in _bats)
            {
                if (bat.ObjectGuid == guid)
                    return bat;
            }
            return null; 
        }

		#region Implementation of AsmPart

		public override string FileName
		{
			get { return "AsmBats.xml"; }
		}

		/// <summary>
		/// Each entry whose Action equals the stage takes the next order number: with order 5 and
		/// entries A (match), B (no match), C (match), A gets 5 and C gets 6. order is passed by
		/// value, so the caller does not see the increments.
		/// </summary>
		public override void CreateSelfSequence(UpdateSequence sequence, eScriptAction action, int order)
		{
			foreach (AsmBat bat in _bats)
			{
				if (bat.Action == action)
					sequence.Sequences.Add(new UpdateSequencePart(bat.ObjectGuid, SequenceType.BatFile, order++));
			}
		}

		#endregion
	}
}
