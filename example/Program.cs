/*
 * Builds one heartbeat in code, runs the analyzer control over it, and shows the control filling a
 * window whose title gives the passed, failed and warning counts. The analysis must run before the
 * title is set, because the counts are read only once and the title is never updated afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ABExtensions.Models;
using DalnoVia;

namespace Example
{
	/// <summary>
	/// Hosts the analyzer control in a window with one heartbeat built in code.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on its UI thread for dialogs and other
		/// COM-based features.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// This heartbeat differs from the tests' Good heartbeat in several ways: the service
			// is stopped, one folder does not exist, the v2 POST check failed, and crypto
			// protocols are disabled.
			IxtaLorAgentHeartbeatData heartBeatData = new IxtaLorAgentHeartbeatData()
			{
				config_productKey = "ABCD-1234",
				config_workstationName = "FRONT-DESK",
				config_isAgentConfigured = true,
				serviceInfo_isServiceInstalled = true,
				serviceInfo_status = "Stopped",
				serviceInfo_startupMode = "Automatic",
				serviceInfo_logOnAs = "LocalSystem",
				monitoring_folderInfo = new List<IxtaLorFolderInfo>()
				{
					new IxtaLorFolderInfo() { fullPath = @"C:\Scans", exists = true },
					new IxtaLorFolderInfo() { fullPath = @"C:\Invoices", exists = false }
				},
				v1_restApiConnectivityTestData = new IxtaLorRestApiConnectivityTestData() { hostName = "api-v1.example.com", success = true, httpGETCheckPassed = true, httpPOSTCheckPassed = true },
				v2_restApiConnectivityTestData = new IxtaLorRestApiConnectivityTestData() { hostName = "api-v2.example.com", success = false, httpGETCheckPassed = true, httpPOSTCheckPassed = false },
				network_supportedTransportSecurityProtocols = new[] { "Tls11", "Tls12" },
				network_publicIpAddress = "203.0.113.7",
				network_restAPIDNSResolvedHostName = "api.example.com",
				os_hasMinDotNet461Installed = true,
				os_disabledCryptoProtocolsByRegistry = new[] { "Ssl3", "Tls" }
			};

			IxtaLorHeartBeatAnalyzerUserControl analyzer = new IxtaLorHeartBeatAnalyzerUserControl() { Dock = DockStyle.Fill };
			analyzer.AnalyzeHeartBeatData( heartBeatData );
			Form form = new Form() { Width = 900 , Height = 650 };
			form.Controls.Add( analyzer );
			form.Text = string.Format( "Passed: {0}  Failed: {1}  Warnings: {2}" , analyzer.NumPassed , analyzer.NumFailed , analyzer.NumWarning );
			Application.Run( form );
		}
	}
}
