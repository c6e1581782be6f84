/*
 * Turns one heartbeat record into a fixed list of twenty check items. Each item pairs a resource
 * display name with a pass flag computed from heartbeat fields and a remedy text, and some also
 * carry a help link. The items are appended in a fixed order and returned. Only the two
 * registry-protocol items set isWarning to true, which the grid uses to show their failure in a
 * different colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ABCommon;

namespace DalnoVia
{
	public class DalnoViaHelper
	{
		/// <summary>
		/// Reads heartBeatData with no null check, so the caller must pass a non-null record;
		/// DalnoViaDataWrapper rejects null before it calls here.
		/// </summary>
		public static List<Models.CheckItem> AnalyzeHeartBeatData( ABExtensions.Models.IxtaLorAgentHeartbeatData heartBeatData )
		{

			List<Models.CheckItem> checkItems = new List<Models.CheckItem>()
			{
				new Models.CheckItem()
				{
					// The pass expression short-circuits, so a null or empty key fails without
					// calling the checksum validation.
					displayName = ChecksResource.chkValidProductKey,
					isPassed = !string.IsNullOrEmpty( heartBeatData.config_productKey )
							   && ABProductKeyHelper.IsKeyChecksumValid( heartBeatData.config_productKey ),
					remedy = ChecksResource.fixValidProductKey
				},
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkWorkstationNameConfigured,
					isPassed = !string.IsNullOrWhiteSpace( heartBeatData.config_workstationName ),
					remedy = ChecksResource.fixWorkstationNameConfigured,
				},

				new Models.CheckItem()
				{
					displayName = ChecksResource.chkWindowsServiceInstalled,
					isPassed = heartBeatData.serviceInfo_isServiceInstalled,
					remedy = ChecksResource.fixWindowsServiceInstalled
				}
			};

			// Compares the reported status string with the enum member's name, so only the exact
			// text of Running passes; null or any other spelling fails.
			checkItems.Add(
				 new Models.CheckItem()
				 {
					 displayName = ChecksResource.chkWindowsServiceRunning,
					 isPassed = heartBeatData.serviceInfo_status == System.ServiceProcess.ServiceControllerStatus.Running.ToString(),
					 remedy = String.Format( ChecksResource.fixWindowsServiceRunningFormatString , IxtaLorConstants.IxtaLorClient_ServiceName )
				 } );

			// Uses the same string-to-enum-name comparison as above, so only the exact name
			// Automatic passes.
			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkWindowServiceCorrectStartupType,
					isPassed = heartBeatData.serviceInfo_startupMode == System.ServiceProcess.ServiceStartMode.Automatic.ToString(),
					remedy = ChecksResource.fixWindowsServiceCorrectStartupType
				} );

			// This is an exact, case-sensitive string match on the logon account.
			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkWindowsServiceStartupAccount,
					isPassed = heartBeatData.serviceInfo_logOnAs == "LocalSystem",
					remedy = ChecksResource.fixWindowsServiceStartupAccount
				} );

			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkAgentConfigured,
					isPassed = heartBeatData.config_isAgentConfigured,
					remedy = ChecksResource.fixAgentConfigured
				} );

			// Collects each missing folder's path followed by a newline. For example, missing
			// folders p1 and p2 give p1, newline, p2, newline, which then goes into the remedy
			// text.
			string dneFolders = string.Empty;
			heartBeatData.monitoring_folderInfo.Where( x => x.exists == false ).ToList().ForEach( x =>
			{
				dneFolders += x.fullPath + Environment.NewLine;
			} );
			// Passes only when no folder is flagged as missing, so an empty folder list also
			// passes.
			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkMonitorFoldersDNE,
					isPassed = heartBeatData.monitoring_folderInfo.Where( x => x.exists == false ).Count() == 0 ,
					remedy = string.Format( ChecksResource.fixMonitorFoldersDNE , dneFolders )
				} );

			// The v1 and v2 connection items build their remedy and link from the same hostname
			// constant and append the shared manual-test text.
			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkRESTAPIv1ConnectionTest,
					isPassed = heartBeatData.v1_restApiConnectivityTestData.success,
					remedy = string.Format( ChecksResource.fixRESTAPIv1ConnectionTest , IxtaLorConstants.RESTApiV1Hostname ) + ChecksResource.fixRESTConnectionTestManual ,
					remedyUrl = string.Format( ChecksResource.urlRESTAPIConnectionTest , IxtaLorConstants.RESTApiV1Hostname )
				} );

			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkRESTAPIv2ConnectionTest,
					isPassed = heartBeatData.v2_restApiConnectivityTestData.success,
					remedy = string.Format( ChecksResource.fixRESTAPIv2ConnectionTest , IxtaLorConstants.RESTApiV2Hostname ) + ChecksResource.fixRESTConnectionTestManual ,
					remedyUrl = string.Format( ChecksResource.urlRESTAPIConnectionTest , IxtaLorConstants.RESTApiV2Hostname )
				} );

			// Converts the reported protocol names to a list and looks for the exact enum name of
			// Tls12.
			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkTls12Supported,
					isPassed = heartBeatData.network_supportedTransportSecurityProtocols.ToList().Contains( System.Net.SecurityProtocolType.Tls12.ToString() ),
					remedy = ChecksResource.fixTls12Supported ,
					remedyUrl = ChecksResource.urlTls12Supported
				} );

			// Treats a non-blank public IP address in the heartbeat as evidence that configuration
			// was read from the REST API.
			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkReadConfigurationFromRESTAPI,
					isPassed = !string.IsNullOrWhiteSpace( heartBeatData.network_publicIpAddress ),
					remedy = ChecksResource.fixReadConfigurationFromRESTAPI
				} );

			// Passes when a resolved host name was reported; the remedy names the host returned by
			// ABCommonHelper.
			checkItems.Add(
			   new Models.CheckItem()
			   {
				   displayName = ChecksResource.chkCanResolveRESTDns,
				   isPassed = !string.IsNullOrWhiteSpace( heartBeatData.network_restAPIDNSResolvedHostName ),
				   remedy = string.Format( ChecksResource.fixCanResolveRESTDns , ABCommonHelper.GetIronBoxCoreRESTHostName() )
			   } );

			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkMinimumDotNetInstalled,
					isPassed = heartBeatData.os_hasMinDotNet461Installed,
					remedy = ChecksResource.fixMinimumDotNetInstalled,
					remedyUrl = ChecksResource.urlMinimumDotNetInstalled
				} );

            // Passes when no protocols are listed, whether the array is null or empty. Otherwise
            // the remedy shows the listed protocols joined as CSV.
            checkItems.Add(
                new Models.CheckItem()
                {
                    displayName = ChecksResource.chkDisabledSecurityProtocols,
                    isPassed = ( heartBeatData.os_disabledCryptoProtocolsByRegistry == null || heartBeatData.os_disabledCryptoProtocolsByRegistry.Length == 0 ),
                    isWarning = true,
                    remedy = String.Format( ChecksResource.fixDisabledSecurityProtocols , IronBox.Core.Helpers.StringHelper.CreateCSVFromStrArray( heartBeatData.os_disabledCryptoProtocolsByRegistry ) ) ,
                } );

            checkItems.Add(
                new Models.CheckItem()
                {
                    displayName = ChecksResource.chkDisabledSecurityProtocolsByDefault,
                    isPassed = ( heartBeatData.os_disabledByDefaultCryptoProtocolsByRegistry == null || heartBeatData.os_disabledByDefaultCryptoProtocolsByRegistry.Length == 0 ),
                    isWarning = true,
                    remedy = String.Format( ChecksResource.fixDisabledSecurityProtocolsByDefault , IronBox.Core.Helpers.StringHelper.CreateCSVFromStrArray( heartBeatData.os_disabledByDefaultCryptoProtocolsByRegistry ) ) ,
                } );

            // The four HTTP GET/POST items take the host name from the heartbeat's test data
            // rather than from the constants used above.
            checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkRESTAPIv1HTTPGetTest,
					isPassed = heartBeatData.v1_restApiConnectivityTestData.httpGETCheckPassed,
					isWarning = false,
					remedy = string.Format( ChecksResource.fixRESTAPI_HTTPGetTest , heartBeatData.v1_restApiConnectivityTestData.hostName )
				} );

			checkItems.Add(
			   new Models.CheckItem()
			   {
				   displayName = ChecksResource.chkRESTAPIv1HTTPPostTest,
				   isPassed = heartBeatData.v1_restApiConnectivityTestData.httpPOSTCheckPassed,
				   isWarning = false,
				   remedy = string.Format( ChecksResource.fixRESTAPI_HTTPPostTest , heartBeatData.v1_restApiConnectivityTestData.hostName )
			   } );

			checkItems.Add(
				new Models.CheckItem()
				{
					displayName = ChecksResource.chkRESTAPIv2HTTPGetTest,
					isPassed = heartBeatData.v2_restApiConnectivityTestData.httpGETCheckPassed,
					isWarning = false,
					remedy = string.Format( ChecksResource.fixRESTAPI_HTTPGetTest , heartBeatData.v2_restApiConnectivityTestData.hostName )
				} );

			checkItems.Add(
			   new Models.CheckItem()
			   {
				   displayName = ChecksResource.chkRESTAPIv2HTTPPostTest,
				   isPassed = heartBeatData.v2_restApiConnectivityTestData.httpPOSTCheckPassed,
				   isWarning = false,
				   remedy = string.Format( ChecksResource.fixRESTAPI_HTTPPostTest , heartBeatData.v2_restApiConnectivityTestData.hostName )
			   } );

			// The list keeps insertion order; the user control re-sorts it by OrderKey for
			// display.
			return checkItems;
		}

	}
}
