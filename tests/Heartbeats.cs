/*
 * Supplies a fresh heartbeat on each call, so a test may change it or add to it without affecting
 * other tests.
 */
using System.Collections.Generic;
using ABExtensions.Models;

namespace DalnoVia.Tests
{
	static class Heartbeats
	{
		/// <summary>
		/// Every check passes but the product key, which the stand-in refuses. The disabled
		/// protocol lists are null.
		/// </summary>
		public static IxtaLorAgentHeartbeatData Good()
		{
			// The texts match the passing values exactly, including case, since AnalysisTests
			// shows that near misses fail. The folder list is mutable so tests can add folders
			// that do not exist.
			return new IxtaLorAgentHeartbeatData()
			{
				config_productKey = "KEY-1",
				config_workstationName = "WS-1",
				config_isAgentConfigured = true,
				serviceInfo_isServiceInstalled = true,
				serviceInfo_status = "Running",
				serviceInfo_startupMode = "Automatic",
				serviceInfo_logOnAs = "LocalSystem",
				monitoring_folderInfo = new List<IxtaLorFolderInfo>() { new IxtaLorFolderInfo() { fullPath = "/watched", exists = true } },
				v1_restApiConnectivityTestData = new IxtaLorRestApiConnectivityTestData() { hostName = "v1.test", success = true, httpGETCheckPassed = true, httpPOSTCheckPassed = true },
				v2_restApiConnectivityTestData = new IxtaLorRestApiConnectivityTestData() { hostName = "v2.test", success = true, httpGETCheckPassed = true, httpPOSTCheckPassed = true },
				network_supportedTransportSecurityProtocols = new[] { "Tls11", "Tls12" },
				network_publicIpAddress = "public-address",
				network_restAPIDNSResolvedHostName = "api.test",
				os_hasMinDotNet461Installed = true
			};
		}
	}
}
