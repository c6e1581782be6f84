/*
 * Wraps one heartbeat record by rejecting null, running the helper's analysis once in the
 * constructor and keeping the resulting check list. The pass queries below only read that stored
 * list; they never rerun the analysis.
 */
using ABCommon;
using ABExtensions.Models;
using DalnoVia.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalnoVia
{
	public class DalnoViaDataWrapper
	{

		public List<CheckItem> CheckItems { get; private set; }
		public IxtaLorAgentHeartbeatData HeartBeatData { get; private set; }

		public DalnoViaDataWrapper( IxtaLorAgentHeartbeatData heartBeatData )
		{
			if( heartBeatData == null )
			{
				throw new ArgumentNullException( "heartBeatData was null" );
			}
			HeartBeatData = heartBeatData;
			CheckItems = DalnoViaHelper.AnalyzeHeartBeatData( heartBeatData );
		}

		public bool IsChecksPassed()
		{
			bool passed = true;
			CheckItems.ForEach(
				x =>
				{
					// AND-folds every item, so an empty list reports passed and a single failed
					// item, warnings included, makes the result false.
					passed &= x.isPassed;
				} );
			return passed;
		}

		public List<CheckItem> FailedItems()
		{
			return m_GetItemsByPassState( false );
		}

		public List<CheckItem> PassedItems()
		{
			return m_GetItemsByPassState( true );
		}

		/// <summary>
		/// Filters the stored list into a new list, so callers can change the result without
		/// touching CheckItems.
		/// </summary>
		private List<CheckItem> m_GetItemsByPassState( bool isPassed )
		{
			return CheckItems.Where(
				x => 
				x.isPassed == isPassed )
				.ToList();
		}

	}

}
