using System.Diagnostics;
using System.Windows.Forms;

namespace DalnoVia
{
	/// <summary>
	/// Shows the remedy of a check that did not pass, with a link to more information where the
	/// check has one.
	/// </summary>
	public partial class SuggestedFixForm : Form
	{
		private string moreInfoUrl;

		public SuggestedFixForm()
		{
			InitializeComponent();
		}

		public void SetMessage( string message )
		{
			textBoxMessage.Text = message;
			textBoxMessage.Select( 0 , 0 );
		}

		/// <summary>
		/// A null or empty URL hides the link.
		/// </summary>
		public void SetMoreInfoUrl( string url )
		{
			moreInfoUrl = url;
			linkLabelMoreInfo.Visible = !string.IsNullOrEmpty( url );
		}

		private void LinkLabelMoreInfo_LinkClicked( object sender , LinkLabelLinkClickedEventArgs e )
		{
			Process.Start( moreInfoUrl );
		}
	}
}
