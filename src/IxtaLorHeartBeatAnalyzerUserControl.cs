/*
 * Shows check results in a read-only grid bound through a BindingSource to a BindingList, so
 * analysing or resetting only has to change that list. After each binding pass the status cells
 * are coloured by result. Clicking a failed row opens a dialog showing that item's remedy. The
 * count properties read the same list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DalnoVia.Models;
using ABExtensions.Models;
using ABCommon;
using System.ComponentModel;
using System.Drawing;

namespace DalnoVia
{
	public partial class IxtaLorHeartBeatAnalyzerUserControl : UserControl
	{
		/// <summary>
		/// This list is the single state shared by the grid and by all the counting properties.
		/// </summary>
		private BindingList<CheckItem> checksBindingList { get; set; } = new BindingList<CheckItem>();

		public IxtaLorHeartBeatAnalyzerUserControl()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because m_init looks up the designer-created
			// columns by name.
			m_init();
		}

		void m_init()
		{
			BindingSource bindingSource = new BindingSource( checksBindingList , null );
			dataGridViewChecks.AutoGenerateColumns = false;
			dataGridViewChecks.DataSource = bindingSource;
			dataGridViewChecks.RowHeadersVisible = false;
			dataGridViewChecks.ColumnHeadersVisible = true;
			dataGridViewChecks.ReadOnly = true;
			dataGridViewChecks.AllowUserToResizeRows = false;
			dataGridViewChecks.AllowUserToResizeColumns = false;
			dataGridViewChecks.AllowUserToAddRows = false;
			dataGridViewChecks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewChecks.ClearSelection();
			string nameColumn = "Check";
			string statusColumn = "Status";

			dataGridViewChecks.Columns[nameColumn].HeaderText = HeartBeatAnalyzerResource.columnHeaderCheck;
			dataGridViewChecks.Columns[nameColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// With AutoGenerateColumns off, only these two columns show, bound to displayName and
			// isPassedStr.
			dataGridViewChecks.Columns[nameColumn].DataPropertyName = "displayName";
			dataGridViewChecks.Columns[nameColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

			dataGridViewChecks.Columns[statusColumn].HeaderText = HeartBeatAnalyzerResource.columnHeaderStatus;
			dataGridViewChecks.Columns[statusColumn].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewChecks.Columns[statusColumn].DataPropertyName = "isPassedStr";
			dataGridViewChecks.Columns[statusColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			this.dataGridViewChecks.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler( this.DataGridViewChecks_DataBindingComplete );
			this.dataGridViewChecks.CellClick += new DataGridViewCellEventHandler( this.DataGridViewChecks_CellClick );
		}

		private void DataGridViewChecks_CellClick( object sender , DataGridViewCellEventArgs e )
		{
			// A click on the column header arrives with RowIndex -1.
			if( e.RowIndex < 0 )
			{
				return;
			}

			CheckItem selectedItem = (CheckItem)dataGridViewChecks.Rows[e.RowIndex].DataBoundItem;
			if( selectedItem == null )
			{
				return;
			}

			// Only failed items open the dialog, and that includes warnings; clicking a passed row
			// does nothing.
			if( !selectedItem.isPassed )
			{
				using( SuggestedFixForm form = new SuggestedFixForm() )
				{
					form.SetMessage( selectedItem.remedy );
					form.SetMoreInfoUrl( selectedItem.remedyUrl );
					form.ShowDialog();
				}
			}
		}

		private void DataGridViewChecks_DataBindingComplete( object sender , DataGridViewBindingCompleteEventArgs e )
		{
			foreach( DataGridViewRow row in dataGridViewChecks.Rows )
			{
				CheckItem item = (CheckItem)row.DataBoundItem;
				// A passed item gets green on black, and a failed one gets red with white text. A
				// failed warning is then overridden to yellow on black.
				row.Cells[Status.Index].Style.BackColor = item.isPassed ? Color.LightGreen : Color.IndianRed;
				row.Cells[Status.Index].Style.ForeColor = item.isPassed ? Color.Black : Color.White;
				if( !item.isPassed && item.isWarning )
				{
					row.Cells[Status.Index].Style.BackColor = Color.Yellow;
					row.Cells[Status.Index].Style.ForeColor = Color.Black;
				}
			}
			dataGridViewChecks.ClearSelection();
		}

		public void AnalyzeHeartBeatData( IxtaLorAgentHeartbeatData heartBeatData )
		{
			DalnoViaDataWrapper wrapper = new DalnoViaDataWrapper( heartBeatData );
			// The wrapper is built before Clear, so a null record throws and leaves the current
			// rows in place.
			checksBindingList.Clear();
			// OrderBy is stable, so items with equal keys keep the helper's order.
			wrapper.CheckItems.OrderBy( x => x.OrderKey() ).ToList().ForEach(
				x =>
				{
					checksBindingList.Add( x );
				} );
		}

		public void ResetChecks()
		{
			checksBindingList.Clear();
		}

		public bool AllChecksPassed
		{
			get
			{
				// Returns true when no item has failed, counting warnings as failures; an empty
				// list also gives true.
				return checksBindingList.Where( x => !x.isPassed ).FirstOrDefault() == null;
			}
			set { }
		}

		/// <summary>
		/// Passed
		/// </summary>
		public int NumPassed
		{
			get
			{
				return checksBindingList.Where( x => x.isPassed ).Count();
			}
		}

		/// <summary>
		/// Failed
		/// </summary>
		public int NumFailed
		{
			get
			{
				// Warnings are left out of this count, so NumPassed + NumFailed + NumWarning
				// equals the number of items in the list.
				return checksBindingList.Where( x => x.isPassed == false && x.isWarning == false ).Count();
			}
		}

		/// <summary>
		/// Warnings
		/// </summary>
		public int NumWarning
		{
			get
			{
				return checksBindingList.Where( x => x.isPassed == false && x.isWarning == true ).Count();
			}
		}

	}
}
