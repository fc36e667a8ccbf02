/*
 * Resolves a typed host name with Dns.GetHostAddresses and lists its addresses for the user to
 * pick from. btnLookUp_Click refills the list and enables OK only when at least one address came
 * back. OK then closes the dialog with DialogResult OK, and the caller reads the choice from
 * IPAddress. Load swaps the captions for MonitorResources strings.
 */
using System;
using System.Windows.Forms;
using System.Net;
using VALVOBEX.NorbeRix.Monitor.Languages;

namespace VALVOBEX.NorbeRix.Monitor.Forms
{
	/// <summary>
	/// Summary description for FindIPAddressForm.
	/// </summary>
	public class FindIPAddressForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnLookUp;
		private System.Windows.Forms.GroupBox grpServer;
		private System.Windows.Forms.GroupBox grpIP;
		private System.Windows.Forms.ListBox lbIP;
		
		public string IPAddress
		{
			get
			{
				// Returns the selected entry as text, or an empty string when nothing is selected,
				// as before any lookup.
				int selIndex = lbIP.SelectedIndex;
				if (selIndex >= 0)
					return lbIP.Items[selIndex].ToString ();
				else
					return string.Empty;
			}
		}		

		public FindIPAddressForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Event handlers

		private void btnLookUp_Click(object sender, System.EventArgs e)
		{
			// Cleared first so a failed lookup never leaves the previous host's addresses
			// selectable.
			lbIP.Items.Clear();

			try 
			{
				// Any lookup exception is swallowed; the empty list then takes the no-address
				// branch below.
				System.Net.IPAddress[] ips = Dns.GetHostAddresses(txtServerName.Text);
				foreach (System.Net.IPAddress ip in ips)
					lbIP.Items.Add(ip.ToString());
			}
			catch 
			{}

			if (lbIP.Items.Count > 0)
			{
				// The first address is preselected so OK always returns one.
				lbIP.SelectedIndex = 0;
				btnOK.Enabled = true;
			}
			else
			{
				MessageBox.Show(MonitorResources.ERROR_NO_IP_ADDRESS_FOUND);
				btnOK.Enabled = false;
			}
		}

		#endregion

		private void FindIPAddressForm_Load(object sender, EventArgs e)
		{
			LoadResourceStrings();
		}

		private void LoadResourceStrings()
		{
			grpServer.Text = MonitorResources.GROUP_SERVER;
			grpIP.Text = MonitorResources.GROUP_IP;
			btnOK.Text = MonitorResources.BUTTON_OK;
			btnCancel.Text = MonitorResources.BUTTON_CANCEL;
			btnLookUp.Text = MonitorResources.BUTTON_LOOK_UP_IP;

			Text = MonitorResources.FIND_IP_DIALOG_CAPTION;
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// btnOK starts disabled and carries DialogResult OK, so no result can be taken before a
		/// lookup succeeds.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnLookUp = new System.Windows.Forms.Button();
			this.grpServer = new System.Windows.Forms.GroupBox();
			this.grpIP = new System.Windows.Forms.GroupBox();
			this.lbIP = new System.Windows.Forms.ListBox();
			this.grpServer.SuspendLayout();
			this.grpIP.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtServerName
			// 
			this.txtServerName.Location = new System.Drawing.Point(4, 23);
			this.txtServerName.Margin = new System.Windows.Forms.Padding(2);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(114, 20);
			this.txtServerName.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(235, 102);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(156, 102);
			this.btnOK.Margin = new System.Windows.Forms.Padding(2);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnLookUp
			// 
			this.btnLookUp.Location = new System.Drawing.Point(4, 46);
			this.btnLookUp.Margin = new System.Windows.Forms.Padding(2);
			this.btnLookUp.Name = "btnLookUp";
			this.btnLookUp.Size = new System.Drawing.Size(115, 23);
			this.btnLookUp.TabIndex = 1;
			this.btnLookUp.Text = "Find IP Address";
			this.btnLookUp.UseVisualStyleBackColor = true;
			this.btnLookUp.Click += new System.EventHandler(this.btnLookUp_Click);
			// 
			// grpServer
			// 
			this.grpServer.Controls.Add(this.txtServerName);
			this.grpServer.Controls.Add(this.btnLookUp);
			this.grpServer.Location = new System.Drawing.Point(11, 10);
			this.grpServer.Margin = new System.Windows.Forms.Padding(2);
			this.grpServer.Name = "grpServer";
			this.grpServer.Padding = new System.Windows.Forms.Padding(2);
			this.grpServer.Size = new System.Drawing.Size(128, 80);
			this.grpServer.TabIndex = 0;
			this.grpServer.TabStop = false;
			this.grpServer.Text = "Server Name";
			// 
			// grpIP
			// 
			this.grpIP.Controls.Add(this.lbIP);
			this.grpIP.Location = new System.Drawing.Point(159, 10);
			this.grpIP.Margin = new System.Windows.Forms.Padding(2);
			this.grpIP.Name = "grpIP";
			this.grpIP.Padding = new System.Windows.Forms.Padding(2);
			this.grpIP.Size = new System.Drawing.Size(151, 80);
			this.grpIP.TabIndex = 1;
			this.grpIP.TabStop = false;
			this.grpIP.Text = "IP Address";
			// 
			// lbIP
			// 
			this.lbIP.FormattingEnabled = true;
			this.lbIP.Location = new System.Drawing.Point(4, 17);
			this.lbIP.Margin = new System.Windows.Forms.Padding(2);
			this.lbIP.Name = "lbIP";
			this.lbIP.Size = new System.Drawing.Size(142, 56);
			this.lbIP.TabIndex = 0;
			// 
			// FindIPAddressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 132);
			this.Controls.Add(this.grpIP);
			this.Controls.Add(this.grpServer);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FindIPAddressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Find IP Address";
			this.Load += new System.EventHandler(this.FindIPAddressForm_Load);
			this.grpServer.ResumeLayout(false);
			this.grpServer.PerformLayout();
			this.grpIP.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
