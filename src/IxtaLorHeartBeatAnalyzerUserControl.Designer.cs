namespace DalnoVia
{
	partial class IxtaLorHeartBeatAnalyzerUserControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.dataGridViewChecks = new System.Windows.Forms.DataGridView();
			this.Check = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewChecks ) ).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewChecks
			// 
			this.dataGridViewChecks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewChecks.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
			this.Check,
			this.Status} );
			this.dataGridViewChecks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewChecks.Location = new System.Drawing.Point( 0 , 0 );
			this.dataGridViewChecks.Name = "dataGridViewChecks";
			this.dataGridViewChecks.RowHeadersVisible = false;
			this.dataGridViewChecks.RowHeadersWidth = 62;
			this.dataGridViewChecks.RowTemplate.Height = 28;
			this.dataGridViewChecks.Size = new System.Drawing.Size( 1033 , 778 );
			this.dataGridViewChecks.TabIndex = 1;
			// 
			// Check
			// 
			this.Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Check.HeaderText = "Check";
			this.Check.MinimumWidth = 8;
			this.Check.Name = "Check";
			// 
			// Status
			// 
			this.Status.HeaderText = "Status";
			this.Status.MinimumWidth = 8;
			this.Status.Name = "Status";
			this.Status.Width = 150;
			// 
			// IxtaLorHeartBeatAnalyzerUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 9F , 20F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.dataGridViewChecks );
			this.Name = "IxtaLorHeartBeatAnalyzerUserControl";
			this.Size = new System.Drawing.Size( 1033 , 778 );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewChecks ) ).EndInit();
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.DataGridView dataGridViewChecks;
		private System.Windows.Forms.DataGridViewTextBoxColumn Check;
		private System.Windows.Forms.DataGridViewTextBoxColumn Status;
	}
}
