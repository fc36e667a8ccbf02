namespace VALVOBEX.NorbeRix.Monitor
{
    partial class CameraControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemPrimaryViewer = new System.Windows.Forms.ToolStripMenuItem();
            this.pbDisplay = new System.Windows.Forms.Panel();
            this.tmrAlarmResponse = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblConnectionStatus = new System.Windows.Forms.Label();
            this.lblCameraName = new System.Windows.Forms.Label();
            this.pictConnectionStatus = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelStreaming = new System.Windows.Forms.Label();
            this.labelReconnect = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelAnalysis = new System.Windows.Forms.Label();
            this.labelAlarms = new System.Windows.Forms.Label();
            this.listViewAnalysis = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.listViewAlarms = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.mnuPopup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictConnectionStatus)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuPopup
            // 
            this.mnuPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemPrimaryViewer});
            this.mnuPopup.Name = "mnuPopup";
            this.mnuPopup.Size = new System.Drawing.Size(193, 26);
            // 
            // itemPrimaryViewer
            // 
            this.itemPrimaryViewer.Name = "itemPrimaryViewer";
            this.itemPrimaryViewer.Size = new System.Drawing.Size(192, 22);
            this.itemPrimaryViewer.Text = "View in separate window";
            this.itemPrimaryViewer.Click += new System.EventHandler(this.itemPrimaryViewer_Click);
            // 
            // pbDisplay
            // 
            this.pbDisplay.Location = new System.Drawing.Point(19, 20);
            this.pbDisplay.Name = "pbDisplay";
            this.pbDisplay.Size = new System.Drawing.Size(94, 52);
            this.pbDisplay.TabIndex = 3;
            this.pbDisplay.DoubleClick += new System.EventHandler(this.pbDisplay_DoubleClick);
            this.pbDisplay.Paint += new System.Windows.Forms.PaintEventHandler(this.pbDisplay_Paint);
            this.pbDisplay.Click += new System.EventHandler(this.pbDisplay_Click);
            // 
            // tmrAlarmResponse
            // 
            this.tmrAlarmResponse.Enabled = true;
            this.tmrAlarmResponse.Interval = 1000;
            this.tmrAlarmResponse.Tick += new System.EventHandler(this.tmrAlarmResponse_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel1.Controls.Add(this.lblConnectionStatus, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictConnectionStatus, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 312);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.AutoSize = true;
            this.lblConnectionStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblConnectionStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionStatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblConnectionStatus.Location = new System.Drawing.Point(22, 285);
            this.lblConnectionStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.Size = new System.Drawing.Size(0, 27);
            this.lblConnectionStatus.TabIndex = 6;
            this.lblConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConnectionStatus.UseMnemonic = false;
            // 
            // lblCameraName
            // 
            this.lblCameraName.AutoSize = true;
            this.lblCameraName.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel1.SetColumnSpan(this.lblCameraName, 2);
            this.lblCameraName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCameraName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCameraName.ForeColor = System.Drawing.Color.Gainsboro;
            this.lblCameraName.Location = new System.Drawing.Point(26, 285);
            this.lblCameraName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCameraName.Name = "lblCameraName";
            this.lblCameraName.Size = new System.Drawing.Size(438, 27);
            this.lblCameraName.TabIndex = 2;
            this.lblCameraName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCameraName.UseMnemonic = false;
            // 
            // pictConnectionStatus
            // 
            this.pictConnectionStatus.Location = new System.Drawing.Point(2, 287);
            this.pictConnectionStatus.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictConnectionStatus.Name = "pictConnectionStatus";
            this.pictConnectionStatus.Size = new System.Drawing.Size(16, 23);
            this.pictConnectionStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictConnectionStatus.TabIndex = 5;
            this.pictConnectionStatus.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
            this.panel1.Controls.Add(this.labelStreaming);
            this.panel1.Controls.Add(this.labelReconnect);
            this.panel1.Controls.Add(this.pbDisplay);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(330, 281);
            this.panel1.TabIndex = 8;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // labelStreaming
            // 
            this.labelStreaming.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelStreaming.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.labelStreaming.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelStreaming.Location = new System.Drawing.Point(89, 160);
            this.labelStreaming.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStreaming.Name = "labelStreaming";
            this.labelStreaming.Size = new System.Drawing.Size(154, 20);
            this.labelStreaming.TabIndex = 4;
            this.labelStreaming.Text = "Streaming disabled";
            this.labelStreaming.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelStreaming.Click += new System.EventHandler(this.pbDisplay_Click);
            // 
            // labelReconnect
            // 
            this.labelReconnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelReconnect.Font = new System.Drawing.Font("Arial", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.labelReconnect.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelReconnect.Location = new System.Drawing.Point(60, 112);
            this.labelReconnect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelReconnect.Name = "labelReconnect";
            this.labelReconnect.Size = new System.Drawing.Size(88, 20);
            this.labelReconnect.TabIndex = 4;
            this.labelReconnect.Text = "Click here to reconnect";
            this.labelReconnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelReconnect.Click += new System.EventHandler(this.labelReconnect_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.labelAnalysis, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelAlarms, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.listViewAnalysis, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.listViewAlarms, 0, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(337, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(126, 279);
            this.tableLayoutPanel3.TabIndex = 9;
            // 
            // labelAnalysis
            // 
            this.labelAnalysis.AutoSize = true;
            this.labelAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAnalysis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.labelAnalysis.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelAnalysis.Location = new System.Drawing.Point(3, 0);
            this.labelAnalysis.Name = "labelAnalysis";
            this.labelAnalysis.Size = new System.Drawing.Size(120, 16);
            this.labelAnalysis.TabIndex = 0;
            this.labelAnalysis.Text = "Analysis";
            this.labelAnalysis.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelAlarms
            // 
            this.labelAlarms.AutoSize = true;
            this.labelAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAlarms.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.labelAlarms.ForeColor = System.Drawing.Color.Gainsboro;
            this.labelAlarms.Location = new System.Drawing.Point(3, 139);
            this.labelAlarms.Name = "labelAlarms";
            this.labelAlarms.Size = new System.Drawing.Size(120, 16);
            this.labelAlarms.TabIndex = 10;
            this.labelAlarms.Text = "Alarms";
            this.labelAlarms.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // listViewAnalysis
            // 
            this.listViewAnalysis.BackColor = System.Drawing.Color.DarkGray;
            this.listViewAnalysis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewAnalysis.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAnalysis.ForeColor = System.Drawing.Color.Black;
            this.listViewAnalysis.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewAnalysis.Location = new System.Drawing.Point(3, 19);
            this.listViewAnalysis.MultiSelect = false;
            this.listViewAnalysis.Name = "listViewAnalysis";
            this.listViewAnalysis.OwnerDraw = true;
            this.listViewAnalysis.Size = new System.Drawing.Size(120, 117);
            this.listViewAnalysis.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewAnalysis.TabIndex = 14;
            this.listViewAnalysis.UseCompatibleStateImageBehavior = false;
            this.listViewAnalysis.View = System.Windows.Forms.View.Details;
            this.listViewAnalysis.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewAnalysis_DrawItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Analysis";
            // 
            // listViewAlarms
            // 
            this.listViewAlarms.BackColor = System.Drawing.Color.DarkGray;
            this.listViewAlarms.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewAlarms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAlarms.ForeColor = System.Drawing.Color.Black;
            this.listViewAlarms.FullRowSelect = true;
            this.listViewAlarms.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewAlarms.Location = new System.Drawing.Point(3, 158);
            this.listViewAlarms.Name = "listViewAlarms";
            this.listViewAlarms.OwnerDraw = true;
            this.listViewAlarms.Size = new System.Drawing.Size(120, 118);
            this.listViewAlarms.TabIndex = 15;
            this.listViewAlarms.UseCompatibleStateImageBehavior = false;
            this.listViewAlarms.View = System.Windows.Forms.View.Details;
            this.listViewAlarms.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewAlarms_DrawItem);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Alarms";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Gray;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(474, 320);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // CameraControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lime;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "CameraControl";
            this.Size = new System.Drawing.Size(474, 320);
            this.mnuPopup.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictConnectionStatus)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip mnuPopup;
        private System.Windows.Forms.ToolStripMenuItem itemPrimaryViewer;
        private System.Windows.Forms.Panel pbDisplay;
        private System.Windows.Forms.Timer tmrAlarmResponse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelReconnect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label labelAnalysis;
        private System.Windows.Forms.Label labelAlarms;
        private System.Windows.Forms.Label lblConnectionStatus;
        private System.Windows.Forms.Label lblCameraName;
        private System.Windows.Forms.PictureBox pictConnectionStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ListView listViewAnalysis;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listViewAlarms;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label labelStreaming;
    }
}
