namespace DalnoVia.Models
{
	/// <summary>
	/// One check of a heartbeat. These are properties, since the grid binds to them by member name.
	/// </summary>
	public class CheckItem
	{
		public string displayName { get; set; }
		public bool isPassed { get; set; }
		public bool isWarning { get; set; }
		public string remedy { get; set; }
		public string remedyUrl { get; set; }

		/// <summary>
		/// The Status column's text.
		/// </summary>
		public string isPassedStr
		{
			get
			{
				return isPassed ? "Passed" : ( isWarning ? "Warning" : "Failed" );
			}
		}

		/// <summary>
		/// The grid's sort key: failed first, then warnings, then passed.
		/// </summary>
		public int OrderKey()
		{
			return isPassed ? 2 : ( isWarning ? 1 : 0 );
		}
	}
}
