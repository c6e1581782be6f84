namespace DalnoVia
{
	partial class SuggestedFixForm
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
			this.textBoxMessage = new System.Windows.Forms.TextBox();
			this.linkLabelMoreInfo = new System.Windows.Forms.LinkLabel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxMessage
			// 
			this.textBoxMessage.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
			| System.Windows.Forms.AnchorStyles.Left )
			| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.textBoxMessage.Location = new System.Drawing.Point( 12 , 12 );
			this.textBoxMessage.Multiline = true;
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.ReadOnly = true;
			this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMessage.Size = new System.Drawing.Size( 536 , 196 );
			this.textBoxMessage.TabIndex = 0;
			// 
			// linkLabelMoreInfo
			// 
			this.linkLabelMoreInfo.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.linkLabelMoreInfo.AutoSize = true;
			this.linkLabelMoreInfo.Location = new System.Drawing.Point( 12 , 224 );
			this.linkLabelMoreInfo.Name = "linkLabelMoreInfo";
			this.linkLabelMoreInfo.TabIndex = 1;
			this.linkLabelMoreInfo.TabStop = true;
			this.linkLabelMoreInfo.Text = "More information";
			this.linkLabelMoreInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.LinkLabelMoreInfo_LinkClicked );
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point( 448 , 218 );
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size( 100 , 32 );
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			// 
			// SuggestedFixForm
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 9F , 20F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size( 560 , 262 );
			this.Controls.Add( this.textBoxMessage );
			this.Controls.Add( this.linkLabelMoreInfo );
			this.Controls.Add( this.buttonClose );
			this.MinimizeBox = false;
			this.Name = "SuggestedFixForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Suggested Fix";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox textBoxMessage;
		private System.Windows.Forms.LinkLabel linkLabelMoreInfo;
		private System.Windows.Forms.Button buttonClose;
	}
}
