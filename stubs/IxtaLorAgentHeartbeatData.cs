// Stand-in for the maker's ABExtensions library, which no registry serves: the heartbeat that a
// monitored agent reports, with only the members that DalnoViaHelper reads. No defaults: a member
// left unset stays null or false.
using System.Collections.Generic;

namespace ABExtensions.Models
{
	public class IxtaLorAgentHeartbeatData
	{
		public string config_productKey { get; set; }
		public string config_workstationName { get; set; }
		public bool config_isAgentConfigured { get; set; }

		public bool serviceInfo_isServiceInstalled { get; set; }
		public string serviceInfo_status { get; set; }
		public string serviceInfo_startupMode { get; set; }
		public string serviceInfo_logOnAs { get; set; }

		public List<IxtaLorFolderInfo> monitoring_folderInfo { get; set; }

		public IxtaLorRestApiConnectivityTestData v1_restApiConnectivityTestData { get; set; }
		public IxtaLorRestApiConnectivityTestData v2_restApiConnectivityTestData { get; set; }

		public string[] network_supportedTransportSecurityProtocols { get; set; }
		public string network_publicIpAddress { get; set; }
		public string network_restAPIDNSResolvedHostName { get; set; }

		public bool os_hasMinDotNet461Installed { get; set; }
		public string[] os_disabledCryptoProtocolsByRegistry { get; set; }
		public string[] os_disabledByDefaultCryptoProtocolsByRegistry { get; set; }
	}

	public class IxtaLorFolderInfo
	{
		public string fullPath { get; set; }
		public bool exists { get; set; }
	}

	public class IxtaLorRestApiConnectivityTestData
	{
		public string hostName { get; set; }
		public bool success { get; set; }
		public bool httpGETCheckPassed { get; set; }
		public bool httpPOSTCheckPassed { get; set; }
	}
}
