// Stand-in for the maker's ABCommon library, which no registry serves: the product-key check, the
// client's constants and the REST host name getter that DalnoViaHelper calls. The host names are
// placeholders under example.com.
namespace ABCommon
{
	public static class ABProductKeyHelper
	{
		/// <summary>
		/// The maker's key algorithm is not had here, so this stand-in refuses every key.
		/// </summary>
		public static bool IsKeyChecksumValid( string productKey )
		{
			return false;
		}
	}

	public static class IxtaLorConstants
	{
		public const string IxtaLorClient_ServiceName = "IxtaLorClient";
		public const string RESTApiV1Hostname = "api-v1.example.com";
		public const string RESTApiV2Hostname = "api-v2.example.com";
	}

	public static class ABCommonHelper
	{
		public static string GetIronBoxCoreRESTHostName()
		{
			return "api.example.com";
		}
	}
}
