namespace TorviNor.Buttons
{
    partial class TouchNumPad
    {

        bool _showDot;
        bool _showMinus;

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelDot = new System.Windows.Forms.TableLayoutPanel();
            this.btn0 = new FlexButton();
            this.cmdDot = new FlexButton();
            this.numbersPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btn3 = new FlexButton();
            this.btn2 = new FlexButton();
            this.btn1 = new FlexButton();
            this.btn6 = new FlexButton();
            this.btn5 = new FlexButton();
            this.btn4 = new FlexButton();
            this.btn9 = new FlexButton();
            this.btn8 = new FlexButton();
            this.btn7 = new FlexButton();
            this.cmdDelete = new FlexButton();
            this.mainPanel1.SuspendLayout();
            this.panelDot.SuspendLayout();
            this.numbersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel1
            // 
            this.mainPanel1.ColumnCount = 1;
            this.mainPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel1.Controls.Add(this.panelDot, 0, 2);
            this.mainPanel1.Controls.Add(this.numbersPanel, 0, 1);
            this.mainPanel1.Controls.Add(this.cmdDelete, 0, 0);
            this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.mainPanel1.Location = new System.Drawing.Point(0, 0);
            this.mainPanel1.Name = "mainPanel1";
            this.mainPanel1.RowCount = 3;
            this.mainPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.30356F));
            this.mainPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.62502F));
            this.mainPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.07141F));
            this.mainPanel1.Size = new System.Drawing.Size(255, 288);
            this.mainPanel1.TabIndex = 0;
            // 
            // panelDot
            // 
            this.panelDot.ColumnCount = 2;
            this.mainPanel1.SetColumnSpan(this.panelDot, 2);
            this.panelDot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.panelDot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelDot.Controls.Add(this.btn0, 0, 0);
            this.panelDot.Controls.Add(this.cmdDot, 0, 0);
            this.panelDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDot.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelDot.Location = new System.Drawing.Point(0, 232);
            this.panelDot.Margin = new System.Windows.Forms.Padding(0);
            this.panelDot.Name = "panelDot";
            this.panelDot.RowCount = 1;
            this.panelDot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelDot.Size = new System.Drawing.Size(255, 56);
            this.panelDot.TabIndex = 1;
            // 
            // cmdDot
            // 
            this.cmdDot.AutoSize = true;
            this.cmdDot.BackColor = System.Drawing.Color.Transparent;
            this.cmdDot.ButtonImage = null;
            this.cmdDot.ButtonText = ".";
            this.cmdDot.CanGetFocus = false;
            this.cmdDot.CenterText = true;
            this.cmdDot.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdDot.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdDot.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdDot.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdDot.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdDot.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.cmdDot.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdDot.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdDot.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.cmdDot.ControlText = ".";
            this.cmdDot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdDot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdDot.DriverAssignmentKeys = null;
            this.cmdDot.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdDot.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cmdDot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cmdDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cmdDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.cmdDot.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdDot.GradientPosition = 0.4F;
            this.cmdDot.ImageAboveText = false;
            this.cmdDot.IsAutoSizing = true;
            this.cmdDot.IsSelectable = true;
            this.cmdDot.IsSelected = false;
            this.cmdDot.Location = new System.Drawing.Point(173, 3);
            this.cmdDot.LoggingEnabled = false;
            this.cmdDot.MirrorImage = false;
            this.cmdDot.Name = "cmdDot";
            this.cmdDot.Password_Category = null;
            this.cmdDot.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdDot.Password_Name = null;
            this.cmdDot.PrinterGroup_Category = null;
            this.cmdDot.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdDot.PrinterGroup_Name = null;
            this.cmdDot.Size = new System.Drawing.Size(79, 50);
            this.cmdDot.SupportedPrinter = null;
            this.cmdDot.TabIndex = 3;
            this.cmdDot.Text = ".";
            this.cmdDot.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.cmdDot.TextCorrection = 0;
            this.cmdDot.UpdateEnabled = true;
            this.cmdDot.UseMouseOver = false;
            this.cmdDot.UseVisualStyleBackColor = false;
            this.cmdDot.VersionKey = null;
            this.cmdDot.Visible = false;
            this.cmdDot.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn0
            // 
            this.btn0.AutoSize = true;
            this.btn0.BackColor = System.Drawing.Color.Transparent;
            this.btn0.ButtonImage = null;
            this.btn0.ButtonText = "0";
            this.btn0.CanGetFocus = false;
            this.btn0.CenterText = true;
            this.btn0.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn0.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn0.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn0.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn0.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn0.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn0.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn0.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn0.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn0.ControlText = "0";
            this.btn0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn0.DriverAssignmentKeys = null;
            this.btn0.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn0.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn0.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn0.GradientPosition = 0.4F;
            this.btn0.ImageAboveText = false;
            this.btn0.IsAutoSizing = true;
            this.btn0.IsSelectable = true;
            this.btn0.IsSelected = false;
            this.btn0.Location = new System.Drawing.Point(3, 3);
            this.btn0.LoggingEnabled = false;
            this.btn0.MirrorImage = false;
            this.btn0.Name = "btn0";
            this.btn0.Password_Category = null;
            this.btn0.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn0.Password_Name = null;
            this.btn0.PrinterGroup_Category = null;
            this.btn0.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn0.PrinterGroup_Name = null;
            this.btn0.Size = new System.Drawing.Size(164, 50);
            this.btn0.SupportedPrinter = null;
            this.btn0.TabIndex = 2;
            this.btn0.Text = "0";
            this.btn0.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn0.TextCorrection = 0;
            this.btn0.UpdateEnabled = true;
            this.btn0.UseMouseOver = false;
            this.btn0.UseVisualStyleBackColor = false;
            this.btn0.VersionKey = null;
            this.btn0.Click += new System.EventHandler(this.ButtonClick);
            // 
            // numbersPanel
            // 
            this.numbersPanel.ColumnCount = 3;
            this.numbersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.numbersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.numbersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.numbersPanel.Controls.Add(this.btn3, 2, 2);
            this.numbersPanel.Controls.Add(this.btn2, 1, 2);
            this.numbersPanel.Controls.Add(this.btn1, 0, 2);
            this.numbersPanel.Controls.Add(this.btn6, 2, 1);
            this.numbersPanel.Controls.Add(this.btn5, 1, 1);
            this.numbersPanel.Controls.Add(this.btn4, 0, 1);
            this.numbersPanel.Controls.Add(this.btn9, 2, 0);
            this.numbersPanel.Controls.Add(this.btn8, 1, 0);
            this.numbersPanel.Controls.Add(this.btn7, 0, 0);
            this.numbersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numbersPanel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.numbersPanel.Location = new System.Drawing.Point(0, 41);
            this.numbersPanel.Margin = new System.Windows.Forms.Padding(0);
            this.numbersPanel.Name = "numbersPanel";
            this.numbersPanel.RowCount = 3;
            this.numbersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.numbersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.numbersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.numbersPanel.Size = new System.Drawing.Size(255, 191);
            this.numbersPanel.TabIndex = 0;
            // 
            // btn3
            // 
            this.btn3.AutoSize = true;
            this.btn3.BackColor = System.Drawing.Color.Transparent;
            this.btn3.ButtonImage = null;
            this.btn3.ButtonText = "3";
            this.btn3.CanGetFocus = false;
            this.btn3.CenterText = true;
            this.btn3.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn3.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn3.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn3.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn3.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn3.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn3.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn3.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn3.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn3.ControlText = "3";
            this.btn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn3.DriverAssignmentKeys = null;
            this.btn3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn3.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn3.GradientPosition = 0.4F;
            this.btn3.ImageAboveText = false;
            this.btn3.IsAutoSizing = true;
            this.btn3.IsSelectable = true;
            this.btn3.IsSelected = false;
            this.btn3.Location = new System.Drawing.Point(173, 129);
            this.btn3.LoggingEnabled = false;
            this.btn3.MirrorImage = false;
            this.btn3.Name = "btn3";
            this.btn3.Password_Category = null;
            this.btn3.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn3.Password_Name = null;
            this.btn3.PrinterGroup_Category = null;
            this.btn3.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn3.PrinterGroup_Name = null;
            this.btn3.Size = new System.Drawing.Size(79, 59);
            this.btn3.SupportedPrinter = null;
            this.btn3.TabIndex = 8;
            this.btn3.Text = "3";
            this.btn3.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn3.TextCorrection = 0;
            this.btn3.UpdateEnabled = true;
            this.btn3.UseMouseOver = false;
            this.btn3.UseVisualStyleBackColor = false;
            this.btn3.VersionKey = null;
            this.btn3.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn2
            // 
            this.btn2.AutoSize = true;
            this.btn2.BackColor = System.Drawing.Color.Transparent;
            this.btn2.ButtonImage = null;
            this.btn2.ButtonText = "2";
            this.btn2.CanGetFocus = false;
            this.btn2.CenterText = true;
            this.btn2.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn2.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn2.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn2.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn2.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn2.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn2.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn2.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn2.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn2.ControlText = "2";
            this.btn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn2.DriverAssignmentKeys = null;
            this.btn2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn2.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn2.GradientPosition = 0.4F;
            this.btn2.ImageAboveText = false;
            this.btn2.IsAutoSizing = true;
            this.btn2.IsSelectable = true;
            this.btn2.IsSelected = false;
            this.btn2.Location = new System.Drawing.Point(88, 129);
            this.btn2.LoggingEnabled = false;
            this.btn2.MirrorImage = false;
            this.btn2.Name = "btn2";
            this.btn2.Password_Category = null;
            this.btn2.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn2.Password_Name = null;
            this.btn2.PrinterGroup_Category = null;
            this.btn2.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn2.PrinterGroup_Name = null;
            this.btn2.Size = new System.Drawing.Size(79, 59);
            this.btn2.SupportedPrinter = null;
            this.btn2.TabIndex = 7;
            this.btn2.Text = "2";
            this.btn2.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn2.TextCorrection = 0;
            this.btn2.UpdateEnabled = true;
            this.btn2.UseMouseOver = false;
            this.btn2.UseVisualStyleBackColor = false;
            this.btn2.VersionKey = null;
            this.btn2.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn1
            // 
            this.btn1.AutoSize = true;
            this.btn1.BackColor = System.Drawing.Color.Transparent;
            this.btn1.ButtonImage = null;
            this.btn1.ButtonText = "1";
            this.btn1.CanGetFocus = false;
            this.btn1.CenterText = true;
            this.btn1.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn1.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn1.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn1.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn1.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn1.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn1.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn1.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn1.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn1.ControlText = "1";
            this.btn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn1.DriverAssignmentKeys = null;
            this.btn1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn1.GradientPosition = 0.4F;
            this.btn1.ImageAboveText = false;
            this.btn1.IsAutoSizing = true;
            this.btn1.IsSelectable = true;
            this.btn1.IsSelected = false;
            this.btn1.Location = new System.Drawing.Point(3, 129);
            this.btn1.LoggingEnabled = false;
            this.btn1.MirrorImage = false;
            this.btn1.Name = "btn1";
            this.btn1.Password_Category = null;
            this.btn1.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn1.Password_Name = null;
            this.btn1.PrinterGroup_Category = null;
            this.btn1.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn1.PrinterGroup_Name = null;
            this.btn1.Size = new System.Drawing.Size(79, 59);
            this.btn1.SupportedPrinter = null;
            this.btn1.TabIndex = 6;
            this.btn1.Text = "1";
            this.btn1.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn1.TextCorrection = 0;
            this.btn1.UpdateEnabled = true;
            this.btn1.UseMouseOver = false;
            this.btn1.UseVisualStyleBackColor = false;
            this.btn1.VersionKey = null;
            this.btn1.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn6
            // 
            this.btn6.AutoSize = true;
            this.btn6.BackColor = System.Drawing.Color.Transparent;
            this.btn6.ButtonImage = null;
            this.btn6.ButtonText = "6";
            this.btn6.CanGetFocus = false;
            this.btn6.CenterText = true;
            this.btn6.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn6.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn6.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn6.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn6.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn6.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn6.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn6.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn6.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn6.ControlText = "6";
            this.btn6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn6.DriverAssignmentKeys = null;
            this.btn6.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn6.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn6.GradientPosition = 0.4F;
            this.btn6.ImageAboveText = false;
            this.btn6.IsAutoSizing = true;
            this.btn6.IsSelectable = true;
            this.btn6.IsSelected = false;
            this.btn6.Location = new System.Drawing.Point(173, 66);
            this.btn6.LoggingEnabled = false;
            this.btn6.MirrorImage = false;
            this.btn6.Name = "btn6";
            this.btn6.Password_Category = null;
            this.btn6.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn6.Password_Name = null;
            this.btn6.PrinterGroup_Category = null;
            this.btn6.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn6.PrinterGroup_Name = null;
            this.btn6.Size = new System.Drawing.Size(79, 57);
            this.btn6.SupportedPrinter = null;
            this.btn6.TabIndex = 5;
            this.btn6.Text = "6";
            this.btn6.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn6.TextCorrection = 0;
            this.btn6.UpdateEnabled = true;
            this.btn6.UseMouseOver = false;
            this.btn6.UseVisualStyleBackColor = false;
            this.btn6.VersionKey = null;
            this.btn6.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn5
            // 
            this.btn5.AutoSize = true;
            this.btn5.BackColor = System.Drawing.Color.Transparent;
            this.btn5.ButtonImage = null;
            this.btn5.ButtonText = "5";
            this.btn5.CanGetFocus = false;
            this.btn5.CenterText = true;
            this.btn5.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn5.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn5.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn5.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn5.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn5.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn5.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn5.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn5.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn5.ControlText = "5";
            this.btn5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn5.DriverAssignmentKeys = null;
            this.btn5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn5.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn5.GradientPosition = 0.4F;
            this.btn5.ImageAboveText = false;
            this.btn5.IsAutoSizing = true;
            this.btn5.IsSelectable = true;
            this.btn5.IsSelected = false;
            this.btn5.Location = new System.Drawing.Point(88, 66);
            this.btn5.LoggingEnabled = false;
            this.btn5.MirrorImage = false;
            this.btn5.Name = "btn5";
            this.btn5.Password_Category = null;
            this.btn5.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn5.Password_Name = null;
            this.btn5.PrinterGroup_Category = null;
            this.btn5.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn5.PrinterGroup_Name = null;
            this.btn5.Size = new System.Drawing.Size(79, 57);
            this.btn5.SupportedPrinter = null;
            this.btn5.TabIndex = 4;
            this.btn5.Text = "5";
            this.btn5.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn5.TextCorrection = 0;
            this.btn5.UpdateEnabled = true;
            this.btn5.UseMouseOver = false;
            this.btn5.UseVisualStyleBackColor = false;
            this.btn5.VersionKey = null;
            this.btn5.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn4
            // 
            this.btn4.AutoSize = true;
            this.btn4.BackColor = System.Drawing.Color.Transparent;
            this.btn4.ButtonImage = null;
            this.btn4.ButtonText = "4";
            this.btn4.CanGetFocus = false;
            this.btn4.CenterText = true;
            this.btn4.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn4.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn4.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn4.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn4.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn4.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn4.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn4.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn4.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn4.ControlText = "4";
            this.btn4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn4.DriverAssignmentKeys = null;
            this.btn4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn4.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn4.GradientPosition = 0.4F;
            this.btn4.ImageAboveText = false;
            this.btn4.IsAutoSizing = true;
            this.btn4.IsSelectable = true;
            this.btn4.IsSelected = false;
            this.btn4.Location = new System.Drawing.Point(3, 66);
            this.btn4.LoggingEnabled = false;
            this.btn4.MirrorImage = false;
            this.btn4.Name = "btn4";
            this.btn4.Password_Category = null;
            this.btn4.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn4.Password_Name = null;
            this.btn4.PrinterGroup_Category = null;
            this.btn4.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn4.PrinterGroup_Name = null;
            this.btn4.Size = new System.Drawing.Size(79, 57);
            this.btn4.SupportedPrinter = null;
            this.btn4.TabIndex = 3;
            this.btn4.Text = "4";
            this.btn4.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn4.TextCorrection = 0;
            this.btn4.UpdateEnabled = true;
            this.btn4.UseMouseOver = false;
            this.btn4.UseVisualStyleBackColor = false;
            this.btn4.VersionKey = null;
            this.btn4.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn9
            // 
            this.btn9.AutoSize = true;
            this.btn9.BackColor = System.Drawing.Color.Transparent;
            this.btn9.ButtonImage = null;
            this.btn9.ButtonText = "9";
            this.btn9.CanGetFocus = false;
            this.btn9.CenterText = true;
            this.btn9.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn9.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn9.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn9.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn9.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn9.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn9.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn9.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn9.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn9.ControlText = "9";
            this.btn9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn9.DriverAssignmentKeys = null;
            this.btn9.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn9.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn9.GradientPosition = 0.4F;
            this.btn9.ImageAboveText = false;
            this.btn9.IsAutoSizing = true;
            this.btn9.IsSelectable = true;
            this.btn9.IsSelected = false;
            this.btn9.Location = new System.Drawing.Point(173, 3);
            this.btn9.LoggingEnabled = false;
            this.btn9.MirrorImage = false;
            this.btn9.Name = "btn9";
            this.btn9.Password_Category = null;
            this.btn9.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn9.Password_Name = null;
            this.btn9.PrinterGroup_Category = null;
            this.btn9.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn9.PrinterGroup_Name = null;
            this.btn9.Size = new System.Drawing.Size(79, 57);
            this.btn9.SupportedPrinter = null;
            this.btn9.TabIndex = 2;
            this.btn9.Text = "9";
            this.btn9.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn9.TextCorrection = 0;
            this.btn9.UpdateEnabled = true;
            this.btn9.UseMouseOver = false;
            this.btn9.UseVisualStyleBackColor = false;
            this.btn9.VersionKey = null;
            this.btn9.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn8
            // 
            this.btn8.AutoSize = true;
            this.btn8.BackColor = System.Drawing.Color.Transparent;
            this.btn8.ButtonImage = null;
            this.btn8.ButtonText = "8";
            this.btn8.CanGetFocus = false;
            this.btn8.CenterText = true;
            this.btn8.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn8.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn8.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn8.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn8.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn8.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn8.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn8.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn8.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn8.ControlText = "8";
            this.btn8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn8.DriverAssignmentKeys = null;
            this.btn8.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn8.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn8.GradientPosition = 0.4F;
            this.btn8.ImageAboveText = false;
            this.btn8.IsAutoSizing = true;
            this.btn8.IsSelectable = true;
            this.btn8.IsSelected = false;
            this.btn8.Location = new System.Drawing.Point(88, 3);
            this.btn8.LoggingEnabled = false;
            this.btn8.MirrorImage = false;
            this.btn8.Name = "btn8";
            this.btn8.Password_Category = null;
            this.btn8.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn8.Password_Name = null;
            this.btn8.PrinterGroup_Category = null;
            this.btn8.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn8.PrinterGroup_Name = null;
            this.btn8.Size = new System.Drawing.Size(79, 57);
            this.btn8.SupportedPrinter = null;
            this.btn8.TabIndex = 1;
            this.btn8.Text = "8";
            this.btn8.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn8.TextCorrection = 0;
            this.btn8.UpdateEnabled = true;
            this.btn8.UseMouseOver = false;
            this.btn8.UseVisualStyleBackColor = false;
            this.btn8.VersionKey = null;
            this.btn8.Click += new System.EventHandler(this.ButtonClick);
            // 
            // btn7
            // 
            this.btn7.AutoSize = true;
            this.btn7.BackColor = System.Drawing.Color.Transparent;
            this.btn7.ButtonImage = null;
            this.btn7.ButtonText = "7";
            this.btn7.CanGetFocus = false;
            this.btn7.CenterText = true;
            this.btn7.Color = System.Drawing.SystemColors.ActiveCaption;
            this.btn7.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.btn7.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.btn7.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.btn7.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.btn7.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.btn7.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.btn7.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.btn7.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.btn7.ControlText = "7";
            this.btn7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn7.DriverAssignmentKeys = null;
            this.btn7.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn7.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btn7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btn7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btn7.GradientPosition = 0.4F;
            this.btn7.ImageAboveText = false;
            this.btn7.IsAutoSizing = true;
            this.btn7.IsSelectable = true;
            this.btn7.IsSelected = false;
            this.btn7.Location = new System.Drawing.Point(3, 3);
            this.btn7.LoggingEnabled = false;
            this.btn7.MirrorImage = false;
            this.btn7.Name = "btn7";
            this.btn7.Password_Category = null;
            this.btn7.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn7.Password_Name = null;
            this.btn7.PrinterGroup_Category = null;
            this.btn7.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btn7.PrinterGroup_Name = null;
            this.btn7.Size = new System.Drawing.Size(79, 57);
            this.btn7.SupportedPrinter = null;
            this.btn7.TabIndex = 0;
            this.btn7.Text = "7";
            this.btn7.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.btn7.TextCorrection = 0;
            this.btn7.UpdateEnabled = true;
            this.btn7.UseMouseOver = false;
            this.btn7.UseVisualStyleBackColor = false;
            this.btn7.VersionKey = null;
            this.btn7.Click += new System.EventHandler(this.ButtonClick);
            // 
            // cmdDelete
            // 
            this.cmdDelete.AutoSize = true;
            this.cmdDelete.BackColor = System.Drawing.Color.Transparent;
            this.cmdDelete.BackImage = global::ac.Controls.Properties.Resources._001_23;
            this.cmdDelete.ButtonImage = global::ac.Controls.Properties.Resources._001_23;
            this.cmdDelete.ButtonText = null;
            this.cmdDelete.CanGetFocus = false;
            this.cmdDelete.CenterText = true;
            this.cmdDelete.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdDelete.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdDelete.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdDelete.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdDelete.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdDelete.Color_Selected = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (171)))), ((int) (((byte) (63)))));
            this.cmdDelete.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdDelete.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdDelete.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (215)))), ((int) (((byte) (103)))));
            this.cmdDelete.ControlText = "";
            this.cmdDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdDelete.DriverAssignmentKeys = null;
            this.cmdDelete.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.cmdDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.cmdDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.cmdDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelete.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.cmdDelete.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdDelete.GradientPosition = 0.4F;
            this.cmdDelete.ImageAboveText = false;
            this.cmdDelete.IsAutoSizing = true;
            this.cmdDelete.IsSelectable = false;
            this.cmdDelete.IsSelected = false;
            this.cmdDelete.Location = new System.Drawing.Point(0, 0);
            this.cmdDelete.LoggingEnabled = false;
            this.cmdDelete.Margin = new System.Windows.Forms.Padding(0);
            this.cmdDelete.MirrorImage = false;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Password_Category = null;
            this.cmdDelete.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdDelete.Password_Name = null;
            this.cmdDelete.PrinterGroup_Category = null;
            this.cmdDelete.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdDelete.PrinterGroup_Name = null;
            this.cmdDelete.Size = new System.Drawing.Size(255, 41);
            this.cmdDelete.SupportedPrinter = null;
            this.cmdDelete.TabIndex = 2;
            this.cmdDelete.TextColor = System.Drawing.Color.FromArgb(((int) (((byte) (32)))), ((int) (((byte) (77)))), ((int) (((byte) (137)))));
            this.cmdDelete.TextCorrection = 0;
            this.cmdDelete.UpdateEnabled = true;
            this.cmdDelete.UseMouseOver = false;
            this.cmdDelete.UseVisualStyleBackColor = false;
            this.cmdDelete.VersionKey = null;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // TouchNumPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (160)))), ((int) (((byte) (160)))), ((int) (((byte) (160)))));
            this.Controls.Add(this.mainPanel1);
            this.Name = "TouchNumPad";
            this.Size = new System.Drawing.Size(255, 288);
            this.mainPanel1.ResumeLayout(false);
            this.mainPanel1.PerformLayout();
            this.panelDot.ResumeLayout(false);
            this.panelDot.PerformLayout();
            this.numbersPanel.ResumeLayout(false);
            this.numbersPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainPanel1;
        private System.Windows.Forms.TableLayoutPanel numbersPanel;
        private FlexButton btn7;
        private FlexButton btn3;
        private FlexButton btn2;
        private FlexButton btn1;
        private FlexButton btn6;
        private FlexButton btn5;
        private FlexButton btn4;
        private FlexButton btn9;
        private FlexButton btn8;
        private System.Windows.Forms.TableLayoutPanel panelDot;
        private FlexButton btn0;
        public FlexButton cmdDot;
        public FlexButton cmdDelete;

    }
}
