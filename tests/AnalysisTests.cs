/*
 * Runs DalnoViaHelper.AnalyzeHeartBeatData and DalnoViaDataWrapper over variants of
 * Heartbeats.Good, whose only non-passing check is the product key. Each case starts from a fresh
 * heartbeat, changes a few members and inspects the checks that did not pass, relying on the order
 * in which the analysis returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ABExtensions.Models;
using DalnoVia.Models;
using Xunit;

namespace DalnoVia.Tests
{
	public class AnalysisTests
	{
		/// <summary>
		/// Warnings are kept as well, since a warning has isPassed false; the order is the one the
		/// analysis returns.
		/// </summary>
		static List<CheckItem> NotPassed( IxtaLorAgentHeartbeatData heartBeatData )
		{
			return DalnoViaHelper.AnalyzeHeartBeatData( heartBeatData ).Where( x => !x.isPassed ).ToList();
		}

		[Fact]
		public void Only_the_exact_texts_pass_and_an_empty_key_fails()
		{
			IxtaLorAgentHeartbeatData heartBeatData = Heartbeats.Good();
			heartBeatData.config_productKey = "";
			// An empty key still gives one failed product key check, not an extra failure.
			Assert.Single( NotPassed( heartBeatData ) );

			// Each value is a near miss of the passing text in Good, differing either in content
			// or only in letter case.
			Action<IxtaLorAgentHeartbeatData>[] changes =
			{
				x => x.serviceInfo_status = "StartPending",
				x => x.serviceInfo_startupMode = "Manual",
				x => x.serviceInfo_logOnAs = "localsystem",
				x => x.network_supportedTransportSecurityProtocols = new[] { "tls12" }
			};
			foreach( Action<IxtaLorAgentHeartbeatData> change in changes )
			{
				// A fresh heartbeat for each change, so failures from earlier changes do not
				// accumulate.
				heartBeatData = Heartbeats.Good();
				change( heartBeatData );
				// The two are the product key failure plus the one changed check; warnings are
				// excluded.
				Assert.Equal( 2 , NotPassed( heartBeatData ).Count( x => !x.isWarning ) );
			}
		}

		[Fact]
		public void Missing_folders_fail_and_disabled_protocols_warn_with_their_names()
		{
			IxtaLorAgentHeartbeatData heartBeatData = Heartbeats.Good();
			heartBeatData.monitoring_folderInfo.Add( new IxtaLorFolderInfo() { fullPath = "/gone/a" } );
			heartBeatData.monitoring_folderInfo.Add( new IxtaLorFolderInfo() { fullPath = "/gone/b" } );
			heartBeatData.os_disabledCryptoProtocolsByRegistry = new[] { "Ssl3" , "Tls" };

			List<CheckItem> notPassed = NotPassed( heartBeatData );
			// The three are the product key, a single check covering both missing folders, and the
			// protocol warning.
			Assert.Equal( 3 , notPassed.Count );
			CheckItem folders = notPassed[1];
			Assert.False( folders.isWarning );
			// Each missing path is followed by a newline, in list order, and the folder that
			// exists is left out.
			Assert.Contains( "/gone/a" + Environment.NewLine + "/gone/b" + Environment.NewLine , folders.remedy );
			Assert.DoesNotContain( "/watched" , folders.remedy );
			CheckItem protocols = notPassed[2];
			Assert.True( protocols.isWarning );
			Assert.Contains( "Ssl3,Tls" , protocols.remedy );
		}

		[Fact]
		public void Wrapper_splits_the_checks_and_keeps_the_heartbeat()
		{
			Assert.Throws<ArgumentNullException>( () => new DalnoViaDataWrapper( null ) );

			IxtaLorAgentHeartbeatData heartBeatData = Heartbeats.Good();
			heartBeatData.os_disabledByDefaultCryptoProtocolsByRegistry = new[] { "Ssl3" };
			DalnoViaDataWrapper wrapper = new DalnoViaDataWrapper( heartBeatData );

			Assert.Same( heartBeatData , wrapper.HeartBeatData );
			Assert.False( wrapper.IsChecksPassed() );
			// The product key failure and the warning.
			Assert.Equal( 2 , wrapper.FailedItems().Count );
			// FailedItems counts the warning too, so passed plus failed covers every check.
			Assert.Equal( wrapper.CheckItems.Count - 2 , wrapper.PassedItems().Count );
			Assert.All( wrapper.PassedItems() , x => Assert.True( x.isPassed ) );
		}
	}
}
