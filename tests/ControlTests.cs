/*
 * Drives the analyzer control inside a shown form, testing its grid's row order and colours, its
 * counters, reset, and the remedy dialog a cell click opens. ShowAnalyzed supplies a heartbeat
 * with three failures and one warning, and Grid finds the control's single DataGridView. A Windows
 * Forms timer closes the modal dialog from inside its message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ABExtensions.Models;
using DalnoVia.Models;
using Xunit;

namespace DalnoVia.Tests
{
	public class ControlTests
	{
		/// <summary>
		/// Three failed checks (product key, service stopped, a missing folder) and one warning,
		/// analyzed before the form is shown, since Mono colours the rows when the grid first binds.
		/// </summary>
		static IxtaLorHeartBeatAnalyzerUserControl ShowAnalyzed( Form form )
		{
			IxtaLorAgentHeartbeatData heartBeatData = Heartbeats.Good();
			heartBeatData.serviceInfo_status = "Stopped";
			heartBeatData.monitoring_folderInfo.Add( new IxtaLorFolderInfo() { fullPath = "/gone" } );
			heartBeatData.os_disabledCryptoProtocolsByRegistry = new[] { "Ssl3" };
			IxtaLorHeartBeatAnalyzerUserControl control = new IxtaLorHeartBeatAnalyzerUserControl();
			form.Controls.Add( control );
			control.AnalyzeHeartBeatData( heartBeatData );
			form.Show();
			// Runs queued window messages once, so work raised by Show finishes before the grid is
			// read.
			Application.DoEvents();
			return control;
		}

		static DataGridView Grid( IxtaLorHeartBeatAnalyzerUserControl control )
		{
			// Single throws if the control holds no grid or more than one.
			return control.Controls.OfType<DataGridView>().Single();
		}

		[Fact]
		public void Grid_orders_and_colours_the_checks_and_the_counts_agree()
		{
			using( Form form = new Form() )
			{
				IxtaLorHeartBeatAnalyzerUserControl control = ShowAnalyzed( form );
				DataGridView grid = Grid( control );
				List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().ToList();

				Assert.Equal( "Check" , grid.Columns[0].HeaderText );
				Assert.Equal( "Status" , grid.Columns[1].HeaderText );
				// The order Failed, Warning, Passed follows OrderKey values 0, 1, 2, and 3 + 1 +
				// 16 gives the 20 rows.
				string[] expected = Enumerable.Repeat( "Failed" , 3 ).Concat( new[] { "Warning" } ).Concat( Enumerable.Repeat( "Passed" , 16 ) ).ToArray();
				Assert.Equal( expected , rows.Select( x => (string)x.Cells[1].Value ).ToArray() );
				Dictionary<string , Color> colours = new Dictionary<string , Color>() { { "Failed" , Color.IndianRed } , { "Warning" , Color.Yellow } , { "Passed" , Color.LightGreen } };
				// Colours are looked up by the status text, so any other text would throw
				// KeyNotFoundException.
				Assert.All( rows , x => Assert.Equal( colours[(string)x.Cells[1].Value] , x.Cells[1].Style.BackColor ) );
				Assert.Equal( 16 , control.NumPassed );
				Assert.Equal( 3 , control.NumFailed );
				Assert.Equal( 1 , control.NumWarning );
				Assert.False( control.AllChecksPassed );

				// A null heartbeat throws before the rows are cleared.
				Assert.Throws<ArgumentNullException>( () => control.AnalyzeHeartBeatData( null ) );
				Assert.Equal( 20 , grid.Rows.Count );

				// ResetChecks empties the grid, and with no checks left AllChecksPassed reports
				// true.
				control.ResetChecks();
				Assert.Equal( 0 , grid.Rows.Count );
				Assert.True( control.AllChecksPassed );
			}
		}

		[Fact]
		public void Clicking_a_failed_row_shows_its_remedy_and_a_passed_row_shows_nothing()
		{
			using( Form form = new Form() )
			using( Timer timer = new Timer() { Interval = 100 } )
			{
				DataGridView grid = Grid( ShowAnalyzed( form ) );
				string shown = null;
				// Ticks inside the dialog's modal loop, reads its message and closes it.
				timer.Tick += ( sender , e ) =>
				{
					SuggestedFixForm dialog = Application.OpenForms.OfType<SuggestedFixForm>().FirstOrDefault();
					if( dialog != null )
					{
						shown = dialog.Controls.OfType<TextBox>().Single().Text;
						dialog.Close();
					}
				};
				timer.Start();
				// OnCellClick is protected, so reflection raises CellClick without any mouse
				// input.
				MethodInfo onCellClick = typeof( DataGridView ).GetMethod( "OnCellClick" , BindingFlags.NonPublic | BindingFlags.Instance );

				// Row 1 is one of the three Failed rows. Invoke returns only once the timer has
				// closed the dialog, so shown is set by then.
				onCellClick.Invoke( grid , new object[] { new DataGridViewCellEventArgs( 0 , 1 ) } );
				Assert.Equal( ( (CheckItem)grid.Rows[1].DataBoundItem ).remedy , shown );

				shown = null;
				// Row 19 is the last row, which is a Passed one.
				onCellClick.Invoke( grid , new object[] { new DataGridViewCellEventArgs( 0 , 19 ) } );
				// Lets any pending tick run before checking that no message was read.
				Application.DoEvents();
				Assert.Null( shown );
			}
		}
	}
}
