// Stand-in for the maker's string helper library, which no registry serves: only the CSV join that
// DalnoViaHelper calls.
namespace IronBox.Core.Helpers
{
	public static class StringHelper
	{
		/// <summary>
		/// Joins the strings with commas; a null array gives an empty string.
		/// </summary>
		public static string CreateCSVFromStrArray( string[] values )
		{
			return values == null ? string.Empty : string.Join( ",", values );
		}
	}
}
