namespace FragmentationAnalyzer
{
	partial class Form1a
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1a));
			this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
			this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this._RefreshTableListBtn = new DevComponents.DotNetBar.ButtonX();
			this._RefreshDatabaseListBtn = new DevComponents.DotNetBar.ButtonX();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this._CriticalFragmentationThresholdTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this._WarningFragmentationThresholdTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this._NormalFragmentationThresholdTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this._TableCmBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem6 = new DevComponents.Editors.ComboItem();
			this.comboItem5 = new DevComponents.Editors.ComboItem();
			this._DatabaseCmBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this._GetDataBtn = new DevComponents.DotNetBar.ButtonX();
			this._ExcludeSizeTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this._ExcludeSmallChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this._RememberPasswordChkBx = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this._PasswordTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this._LoginTxBx = new DevComponents.DotNetBar.Controls.TextBoxX();
			this._AuthenticationTypeCmBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.comboItem1 = new DevComponents.Editors.ComboItem();
			this.comboItem2 = new DevComponents.Editors.ComboItem();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this._ServerNameCmBx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.MarketingBanner = new FragmentationAnalyzer.WebBrowser2();
			this._LoadingPnl = new System.Windows.Forms.Panel();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
			this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
			this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.MarketingPage3 = new FragmentationAnalyzer.WebBrowser2();
			this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.MarketingPage1 = new FragmentationAnalyzer.WebBrowser2();
			this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
			this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
			this.MarketingPage2 = new FragmentationAnalyzer.WebBrowser2();
			this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
			this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
			this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
			this.DatabaseListWorker = new System.ComponentModel.BackgroundWorker();
			this.TableListWorker = new System.ComponentModel.BackgroundWorker();
			this.AnalysisWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
			this.superTabControl1.SuspendLayout();
			this.superTabControlPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this._LoadingPnl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
			this.superTabControlPanel3.SuspendLayout();
			this.superTabControlPanel1.SuspendLayout();
			this.superTabControlPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// superTabControl1
			// 
			// 
			// 
			// 
			this.superTabControl1.ControlBox.CloseBox.Name = "";
			// 
			// 
			// 
			this.superTabControl1.ControlBox.MenuBox.Name = "";
			this.superTabControl1.ControlBox.Name = "";
			this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
			this.superTabControl1.ControlBox.Visible = false;
			this.superTabControl1.Controls.Add(this.superTabControlPanel4);
			this.superTabControl1.Controls.Add(this.superTabControlPanel3);
			this.superTabControl1.Controls.Add(this.superTabControlPanel1);
			this.superTabControl1.Controls.Add(this.superTabControlPanel2);
			this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControl1.Location = new System.Drawing.Point(0, 0);
			this.superTabControl1.Name = "superTabControl1";
			// 
			// 
			// 
			this.superTabControl1.ReorderTabsEnabled = true;
			this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.superTabControl1.SelectedTabIndex = 0;
			this.superTabControl1.Size = new System.Drawing.Size(744, 601);
			this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.superTabControl1.TabIndex = 0;
			this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem4,
            this.superTabItem1,
            this.superTabItem2,
            this.superTabItem3,
            this.labelItem1,
            this.labelItem2});
			this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2010Dock;
			this.superTabControl1.Text = "superTabControl1";
			// 
			// superTabControlPanel4
			// 
			this.superTabControlPanel4.Controls.Add(this.splitContainer1);
			this.superTabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanel4.Location = new System.Drawing.Point(0, 23);
			this.superTabControlPanel4.Name = "superTabControlPanel4";
			this.superTabControlPanel4.Size = new System.Drawing.Size(744, 578);
			this.superTabControlPanel4.TabIndex = 0;
			this.superTabControlPanel4.TabItem = this.superTabItem4;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
			this.splitContainer1.Panel1.Controls.Add(this._RefreshTableListBtn);
			this.splitContainer1.Panel1.Controls.Add(this._RefreshDatabaseListBtn);
			this.splitContainer1.Panel1.Controls.Add(this.groupPanel1);
			this.splitContainer1.Panel1.Controls.Add(this._TableCmBx);
			this.splitContainer1.Panel1.Controls.Add(this._DatabaseCmBx);
			this.splitContainer1.Panel1.Controls.Add(this._GetDataBtn);
			this.splitContainer1.Panel1.Controls.Add(this._ExcludeSizeTxBx);
			this.splitContainer1.Panel1.Controls.Add(this._ExcludeSmallChkBx);
			this.splitContainer1.Panel1.Controls.Add(this._RememberPasswordChkBx);
			this.splitContainer1.Panel1.Controls.Add(this._PasswordTxBx);
			this.splitContainer1.Panel1.Controls.Add(this._LoginTxBx);
			this.splitContainer1.Panel1.Controls.Add(this._AuthenticationTypeCmBx);
			this.splitContainer1.Panel1.Controls.Add(this.labelX4);
			this.splitContainer1.Panel1.Controls.Add(this.labelX3);
			this.splitContainer1.Panel1.Controls.Add(this.labelX2);
			this.splitContainer1.Panel1.Controls.Add(this.labelX1);
			this.splitContainer1.Panel1.Controls.Add(this._ServerNameCmBx);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.MarketingBanner);
			this.splitContainer1.Panel2.Controls.Add(this._LoadingPnl);
			this.splitContainer1.Panel2.Controls.Add(this.dataGridViewX1);
			this.splitContainer1.Size = new System.Drawing.Size(744, 578);
			this.splitContainer1.SplitterDistance = 148;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			this.splitContainer1.TabStop = false;
			// 
			// _RefreshTableListBtn
			// 
			this._RefreshTableListBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this._RefreshTableListBtn.BackColor = System.Drawing.Color.White;
			this._RefreshTableListBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this._RefreshTableListBtn.Enabled = false;
			this._RefreshTableListBtn.Image = global::FragmentationAnalyzer.Properties.Resources.refresh;
			this._RefreshTableListBtn.Location = new System.Drawing.Point(516, 38);
			this._RefreshTableListBtn.Name = "_RefreshTableListBtn";
			this._RefreshTableListBtn.Size = new System.Drawing.Size(21, 21);
			this._RefreshTableListBtn.TabIndex = 24;
			this._RefreshTableListBtn.Tooltip = "Refresh table list";
			this._RefreshTableListBtn.Click += new System.EventHandler(this._RefreshTableListBtn_Click);
			// 
			// _RefreshDatabaseListBtn
			// 
			this._RefreshDatabaseListBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this._RefreshDatabaseListBtn.BackColor = System.Drawing.Color.White;
			this._RefreshDatabaseListBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this._RefreshDatabaseListBtn.Enabled = false;
			this._RefreshDatabaseListBtn.Image = global::FragmentationAnalyzer.Properties.Resources.refresh;
			this._RefreshDatabaseListBtn.Location = new System.Drawing.Point(516, 11);
			this._RefreshDatabaseListBtn.Name = "_RefreshDatabaseListBtn";
			this._RefreshDatabaseListBtn.Size = new System.Drawing.Size(21, 21);
			this._RefreshDatabaseListBtn.TabIndex = 23;
			this._RefreshDatabaseListBtn.Tooltip = "Refresh database list";
			this._RefreshDatabaseListBtn.Click += new System.EventHandler(this._RefreshDatabaseListBtn_Click);
			// 
			// groupPanel1
			// 
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.labelX6);
			this.groupPanel1.Controls.Add(this.labelX7);
			this.groupPanel1.Controls.Add(this.labelX5);
			this.groupPanel1.Controls.Add(this._CriticalFragmentationThresholdTxBx);
			this.groupPanel1.Controls.Add(this._WarningFragmentationThresholdTxBx);
			this.groupPanel1.Controls.Add(this._NormalFragmentationThresholdTxBx);
			this.groupPanel1.Location = new System.Drawing.Point(563, 9);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(161, 131);
			// 
			// 
			// 
			this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.Class = "";
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// 
			// 
			this.groupPanel1.StyleMouseDown.Class = "";
			this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.groupPanel1.StyleMouseOver.Class = "";
			this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanel1.TabIndex = 20;
			this.groupPanel1.Text = "Fragmentation Thresholds";
			// 
			// labelX6
			// 
			// 
			// 
			// 
			this.labelX6.BackgroundStyle.Class = "";
			this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX6.Image = global::FragmentationAnalyzer.Properties.Resources.I_CautionFiltered;
			this.labelX6.Location = new System.Drawing.Point(80, 41);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(68, 23);
			this.labelX6.TabIndex = 19;
			this.labelX6.Text = "Warning";
			// 
			// labelX7
			// 
			// 
			// 
			// 
			this.labelX7.BackgroundStyle.Class = "";
			this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX7.Image = global::FragmentationAnalyzer.Properties.Resources.I_Critical_Filtered;
			this.labelX7.Location = new System.Drawing.Point(80, 71);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(68, 23);
			this.labelX7.TabIndex = 18;
			this.labelX7.Text = "Critical";
			// 
			// labelX5
			// 
			// 
			// 
			// 
			this.labelX5.BackgroundStyle.Class = "";
			this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX5.Image = global::FragmentationAnalyzer.Properties.Resources.I_AcceptableFiltered;
			this.labelX5.Location = new System.Drawing.Point(80, 11);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(68, 23);
			this.labelX5.TabIndex = 16;
			this.labelX5.Text = "Normal";
			// 
			// _CriticalFragmentationThresholdTxBx
			// 
			// 
			// 
			// 
			this._CriticalFragmentationThresholdTxBx.Border.Class = "TextBoxBorder";
			this._CriticalFragmentationThresholdTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._CriticalFragmentationThresholdTxBx.Location = new System.Drawing.Point(10, 71);
			this._CriticalFragmentationThresholdTxBx.Name = "_CriticalFragmentationThresholdTxBx";
			this._CriticalFragmentationThresholdTxBx.Size = new System.Drawing.Size(64, 20);
			this._CriticalFragmentationThresholdTxBx.TabIndex = 15;
			this._CriticalFragmentationThresholdTxBx.TabStop = false;
			this._CriticalFragmentationThresholdTxBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this._CriticalFragmentationThresholdTxBx.Enter += new System.EventHandler(this._CriticalFragmentationThresholdTxBx_Enter);
			this._CriticalFragmentationThresholdTxBx.Leave += new System.EventHandler(this._CriticalFragmentationThresholdTxBx_Leave);
			// 
			// _WarningFragmentationThresholdTxBx
			// 
			// 
			// 
			// 
			this._WarningFragmentationThresholdTxBx.Border.Class = "TextBoxBorder";
			this._WarningFragmentationThresholdTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._WarningFragmentationThresholdTxBx.Location = new System.Drawing.Point(10, 44);
			this._WarningFragmentationThresholdTxBx.Name = "_WarningFragmentationThresholdTxBx";
			this._WarningFragmentationThresholdTxBx.Size = new System.Drawing.Size(64, 20);
			this._WarningFragmentationThresholdTxBx.TabIndex = 14;
			this._WarningFragmentationThresholdTxBx.TabStop = false;
			this._WarningFragmentationThresholdTxBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this._WarningFragmentationThresholdTxBx.Enter += new System.EventHandler(this._WarningFragmentationThresholdTxBx_Enter);
			this._WarningFragmentationThresholdTxBx.Leave += new System.EventHandler(this._WarningFragmentationThresholdTxBx_Leave);
			// 
			// _NormalFragmentationThresholdTxBx
			// 
			// 
			// 
			// 
			this._NormalFragmentationThresholdTxBx.Border.Class = "TextBoxBorder";
			this._NormalFragmentationThresholdTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._NormalFragmentationThresholdTxBx.Location = new System.Drawing.Point(10, 14);
			this._NormalFragmentationThresholdTxBx.Name = "_NormalFragmentationThresholdTxBx";
			this._NormalFragmentationThresholdTxBx.Size = new System.Drawing.Size(64, 20);
			this._NormalFragmentationThresholdTxBx.TabIndex = 13;
			this._NormalFragmentationThresholdTxBx.TabStop = false;
			this._NormalFragmentationThresholdTxBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this._NormalFragmentationThresholdTxBx.Enter += new System.EventHandler(this._NormalFragmentationThresholdTxBx_Enter);
			this._NormalFragmentationThresholdTxBx.Leave += new System.EventHandler(this._NormalFragmentationThresholdTxBx_Leave);
			// 
			// _TableCmBx
			// 
			this._TableCmBx.DisplayMember = "Text";
			this._TableCmBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._TableCmBx.DropDownHeight = 90;
			this._TableCmBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._TableCmBx.DropDownWidth = 185;
			this._TableCmBx.Enabled = false;
			this._TableCmBx.IntegralHeight = false;
			this._TableCmBx.ItemHeight = 15;
			this._TableCmBx.Items.AddRange(new object[] {
            this.comboItem6,
            this.comboItem5});
			this._TableCmBx.Location = new System.Drawing.Point(318, 38);
			this._TableCmBx.Name = "_TableCmBx";
			this._TableCmBx.Size = new System.Drawing.Size(192, 21);
			this._TableCmBx.Sorted = true;
			this._TableCmBx.TabIndex = 19;
			this._TableCmBx.WatermarkText = "Select a table (blank to analyze all)";
			this._TableCmBx.SelectedIndexChanged += new System.EventHandler(this._TableCmBx_SelectedIndexChanged);
			this._TableCmBx.Click += new System.EventHandler(this._TableCmBx_Click);
			// 
			// comboItem6
			// 
			this.comboItem6.Text = "SQL Server Authentication";
			// 
			// comboItem5
			// 
			this.comboItem5.Text = "Windows Authentication";
			// 
			// _DatabaseCmBx
			// 
			this._DatabaseCmBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._DatabaseCmBx.DropDownHeight = 90;
			this._DatabaseCmBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._DatabaseCmBx.DropDownWidth = 185;
			this._DatabaseCmBx.Enabled = false;
			this._DatabaseCmBx.IntegralHeight = false;
			this._DatabaseCmBx.ItemHeight = 15;
			this._DatabaseCmBx.Location = new System.Drawing.Point(318, 11);
			this._DatabaseCmBx.MaxDropDownItems = 4;
			this._DatabaseCmBx.Name = "_DatabaseCmBx";
			this._DatabaseCmBx.Size = new System.Drawing.Size(192, 21);
			this._DatabaseCmBx.Sorted = true;
			this._DatabaseCmBx.TabIndex = 18;
			this._DatabaseCmBx.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
			this._DatabaseCmBx.WatermarkText = "Select a database (requried)";
			this._DatabaseCmBx.SelectedIndexChanged += new System.EventHandler(this._DatabaseCmBx_SelectedIndexChanged);
			this._DatabaseCmBx.Click += new System.EventHandler(this._DatabaseCmBx_Click);
			// 
			// _GetDataBtn
			// 
			this._GetDataBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this._GetDataBtn.BackColor = System.Drawing.Color.White;
			this._GetDataBtn.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this._GetDataBtn.Image = global::FragmentationAnalyzer.Properties.Resources.index_refresh;
			this._GetDataBtn.Location = new System.Drawing.Point(331, 94);
			this._GetDataBtn.Name = "_GetDataBtn";
			this._GetDataBtn.Size = new System.Drawing.Size(191, 46);
			this._GetDataBtn.TabIndex = 22;
			this._GetDataBtn.Text = "Perform Analysis";
			this._GetDataBtn.Click += new System.EventHandler(this.buttonGetFragmentation_Click);
			// 
			// _ExcludeSizeTxBx
			// 
			// 
			// 
			// 
			this._ExcludeSizeTxBx.Border.Class = "TextBoxBorder";
			this._ExcludeSizeTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._ExcludeSizeTxBx.Location = new System.Drawing.Point(489, 68);
			this._ExcludeSizeTxBx.Name = "_ExcludeSizeTxBx";
			this._ExcludeSizeTxBx.Size = new System.Drawing.Size(48, 20);
			this._ExcludeSizeTxBx.TabIndex = 21;
			this._ExcludeSizeTxBx.WatermarkText = "# of KB";
			this._ExcludeSizeTxBx.Leave += new System.EventHandler(this._ExcludeSizeTxBx_Leave);
			// 
			// _ExcludeSmallChkBx
			// 
			this._ExcludeSmallChkBx.AutoSize = true;
			// 
			// 
			// 
			this._ExcludeSmallChkBx.BackgroundStyle.Class = "";
			this._ExcludeSmallChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._ExcludeSmallChkBx.Location = new System.Drawing.Point(318, 69);
			this._ExcludeSmallChkBx.Name = "_ExcludeSmallChkBx";
			this._ExcludeSmallChkBx.Size = new System.Drawing.Size(165, 15);
			this._ExcludeSmallChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this._ExcludeSmallChkBx.TabIndex = 20;
			this._ExcludeSmallChkBx.Text = "Exclude indexes smaller than";
			// 
			// _RememberPasswordChkBx
			// 
			// 
			// 
			// 
			this._RememberPasswordChkBx.BackgroundStyle.Class = "";
			this._RememberPasswordChkBx.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._RememberPasswordChkBx.Enabled = false;
			this._RememberPasswordChkBx.Location = new System.Drawing.Point(106, 120);
			this._RememberPasswordChkBx.Name = "_RememberPasswordChkBx";
			this._RememberPasswordChkBx.Size = new System.Drawing.Size(191, 23);
			this._RememberPasswordChkBx.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this._RememberPasswordChkBx.TabIndex = 9;
			this._RememberPasswordChkBx.Text = "Remember username / password";
			// 
			// _PasswordTxBx
			// 
			// 
			// 
			// 
			this._PasswordTxBx.Border.Class = "TextBoxBorder";
			this._PasswordTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._PasswordTxBx.Enabled = false;
			this._PasswordTxBx.Location = new System.Drawing.Point(106, 97);
			this._PasswordTxBx.Name = "_PasswordTxBx";
			this._PasswordTxBx.PasswordChar = '*';
			this._PasswordTxBx.Size = new System.Drawing.Size(191, 20);
			this._PasswordTxBx.TabIndex = 8;
			this._PasswordTxBx.WatermarkText = "Enter your password";
			// 
			// _LoginTxBx
			// 
			// 
			// 
			// 
			this._LoginTxBx.Border.Class = "TextBoxBorder";
			this._LoginTxBx.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this._LoginTxBx.Enabled = false;
			this._LoginTxBx.Location = new System.Drawing.Point(106, 68);
			this._LoginTxBx.Name = "_LoginTxBx";
			this._LoginTxBx.Size = new System.Drawing.Size(191, 20);
			this._LoginTxBx.TabIndex = 7;
			this._LoginTxBx.WatermarkText = "Enter your login";
			// 
			// _AuthenticationTypeCmBx
			// 
			this._AuthenticationTypeCmBx.DisplayMember = "Text";
			this._AuthenticationTypeCmBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._AuthenticationTypeCmBx.DropDownHeight = 120;
			this._AuthenticationTypeCmBx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._AuthenticationTypeCmBx.DropDownWidth = 185;
			this._AuthenticationTypeCmBx.IntegralHeight = false;
			this._AuthenticationTypeCmBx.ItemHeight = 15;
			this._AuthenticationTypeCmBx.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
			this._AuthenticationTypeCmBx.Location = new System.Drawing.Point(89, 38);
			this._AuthenticationTypeCmBx.Name = "_AuthenticationTypeCmBx";
			this._AuthenticationTypeCmBx.Size = new System.Drawing.Size(208, 21);
			this._AuthenticationTypeCmBx.TabIndex = 6;
			this._AuthenticationTypeCmBx.SelectedIndexChanged += new System.EventHandler(this._AuthenticationTypeCmBx_SelectedIndexChanged);
			// 
			// comboItem1
			// 
			this.comboItem1.Text = "Windows Authentication";
			// 
			// comboItem2
			// 
			this.comboItem2.Text = "SQL Server Authentication";
			// 
			// labelX4
			// 
			// 
			// 
			// 
			this.labelX4.BackgroundStyle.Class = "";
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Enabled = false;
			this.labelX4.Location = new System.Drawing.Point(25, 94);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(75, 23);
			this.labelX4.TabIndex = 5;
			this.labelX4.Text = "Password";
			// 
			// labelX3
			// 
			// 
			// 
			// 
			this.labelX3.BackgroundStyle.Class = "";
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Enabled = false;
			this.labelX3.Location = new System.Drawing.Point(25, 65);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(75, 23);
			this.labelX3.TabIndex = 4;
			this.labelX3.Text = "Login";
			// 
			// labelX2
			// 
			// 
			// 
			// 
			this.labelX2.BackgroundStyle.Class = "";
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(8, 38);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(75, 23);
			this.labelX2.TabIndex = 3;
			this.labelX2.Text = "Authentication";
			// 
			// labelX1
			// 
			// 
			// 
			// 
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(8, 9);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(75, 23);
			this.labelX1.TabIndex = 2;
			this.labelX1.Text = "Server Name";
			// 
			// _ServerNameCmBx
			// 
			this._ServerNameCmBx.DisplayMember = "Text";
			this._ServerNameCmBx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._ServerNameCmBx.DropDownHeight = 120;
			this._ServerNameCmBx.DropDownWidth = 185;
			this._ServerNameCmBx.IntegralHeight = false;
			this._ServerNameCmBx.ItemHeight = 15;
			this._ServerNameCmBx.Location = new System.Drawing.Point(89, 11);
			this._ServerNameCmBx.Name = "_ServerNameCmBx";
			this._ServerNameCmBx.Size = new System.Drawing.Size(208, 21);
			this._ServerNameCmBx.TabIndex = 1;
			this._ServerNameCmBx.WatermarkText = "Enter or select a SQL instance";
			this._ServerNameCmBx.SelectedIndexChanged += new System.EventHandler(this._ServerNameCmBx_SelectedIndexChanged);
			this._ServerNameCmBx.TextUpdate += new System.EventHandler(this._ServerNameCmBx_TextUpdate);
			// 
			// MarketingBanner
			// 
			this.MarketingBanner.FallBackURL = null;
			this.MarketingBanner.ForceLocalNavigation = false;
			this.MarketingBanner.InitialURL = null;
			this.MarketingBanner.Location = new System.Drawing.Point(2, 326);
			this.MarketingBanner.MinimumSize = new System.Drawing.Size(20, 20);
			this.MarketingBanner.Name = "MarketingBanner";
			this.MarketingBanner.ScrollBarsEnabled = false;
			this.MarketingBanner.Size = new System.Drawing.Size(740, 100);
			this.MarketingBanner.TabIndex = 0;
			// 
			// _LoadingPnl
			// 
			this._LoadingPnl.BackColor = System.Drawing.Color.White;
			this._LoadingPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._LoadingPnl.Controls.Add(this.labelX8);
			this._LoadingPnl.Controls.Add(this.loadingCircle1);
			this._LoadingPnl.Location = new System.Drawing.Point(275, 89);
			this._LoadingPnl.Name = "_LoadingPnl";
			this._LoadingPnl.Size = new System.Drawing.Size(200, 56);
			this._LoadingPnl.TabIndex = 1;
			this._LoadingPnl.Visible = false;
			// 
			// labelX8
			// 
			// 
			// 
			// 
			this.labelX8.BackgroundStyle.Class = "";
			this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX8.Location = new System.Drawing.Point(57, 15);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(113, 23);
			this.labelX8.TabIndex = 1;
			this.labelX8.Text = "Performing Analysis";
			// 
			// loadingCircle1
			// 
			this.loadingCircle1.Active = true;
			this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
			this.loadingCircle1.InnerCircleRadius = 8;
			this.loadingCircle1.Location = new System.Drawing.Point(3, 3);
			this.loadingCircle1.Name = "loadingCircle1";
			this.loadingCircle1.NumberSpoke = 24;
			this.loadingCircle1.OuterCircleRadius = 9;
			this.loadingCircle1.RotationSpeed = 100;
			this.loadingCircle1.Size = new System.Drawing.Size(48, 48);
			this.loadingCircle1.SpokeThickness = 4;
			this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.IE7;
			this.loadingCircle1.TabIndex = 0;
			this.loadingCircle1.Text = "loadingCircle1";
			// 
			// dataGridViewX1
			// 
			this.dataGridViewX1.AllowUserToAddRows = false;
			this.dataGridViewX1.AllowUserToDeleteRows = false;
			this.dataGridViewX1.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(246)))), ((int)(((byte)(255)))));
			this.dataGridViewX1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewX1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
			this.dataGridViewX1.HighlightSelectedColumnHeaders = false;
			this.dataGridViewX1.Location = new System.Drawing.Point(2, 0);
			this.dataGridViewX1.Name = "dataGridViewX1";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewX1.RowHeadersVisible = false;
			this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewX1.Size = new System.Drawing.Size(740, 326);
			this.dataGridViewX1.TabIndex = 0;
			this.dataGridViewX1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewX1_CellPainting);
			// 
			// superTabItem4
			// 
			this.superTabItem4.AttachedControl = this.superTabControlPanel4;
			this.superTabItem4.GlobalItem = false;
			this.superTabItem4.Name = "superTabItem4";
			this.superTabItem4.Text = "superTabItem4";
			// 
			// superTabControlPanel3
			// 
			this.superTabControlPanel3.Controls.Add(this.MarketingPage3);
			this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanel3.Location = new System.Drawing.Point(0, 0);
			this.superTabControlPanel3.Name = "superTabControlPanel3";
			this.superTabControlPanel3.Size = new System.Drawing.Size(744, 601);
			this.superTabControlPanel3.TabIndex = 0;
			this.superTabControlPanel3.TabItem = this.superTabItem3;
			// 
			// MarketingPage3
			// 
			this.MarketingPage3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MarketingPage3.FallBackURL = null;
			this.MarketingPage3.ForceLocalNavigation = false;
			this.MarketingPage3.InitialURL = null;
			this.MarketingPage3.Location = new System.Drawing.Point(0, 0);
			this.MarketingPage3.MinimumSize = new System.Drawing.Size(20, 20);
			this.MarketingPage3.Name = "MarketingPage3";
			this.MarketingPage3.Size = new System.Drawing.Size(744, 601);
			this.MarketingPage3.TabIndex = 1;
			// 
			// superTabItem3
			// 
			this.superTabItem3.AttachedControl = this.superTabControlPanel3;
			this.superTabItem3.GlobalItem = false;
			this.superTabItem3.Name = "superTabItem3";
			this.superTabItem3.Text = "superTabItem3";
			// 
			// superTabControlPanel1
			// 
			this.superTabControlPanel1.Controls.Add(this.MarketingPage1);
			this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
			this.superTabControlPanel1.Name = "superTabControlPanel1";
			this.superTabControlPanel1.Size = new System.Drawing.Size(744, 601);
			this.superTabControlPanel1.TabIndex = 1;
			this.superTabControlPanel1.TabItem = this.superTabItem1;
			// 
			// MarketingPage1
			// 
			this.MarketingPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MarketingPage1.FallBackURL = null;
			this.MarketingPage1.ForceLocalNavigation = false;
			this.MarketingPage1.InitialURL = null;
			this.MarketingPage1.Location = new System.Drawing.Point(0, 0);
			this.MarketingPage1.MinimumSize = new System.Drawing.Size(20, 20);
			this.MarketingPage1.Name = "MarketingPage1";
			this.MarketingPage1.ScrollBarsEnabled = false;
			this.MarketingPage1.Size = new System.Drawing.Size(744, 601);
			this.MarketingPage1.TabIndex = 0;
			// 
			// superTabItem1
			// 
			this.superTabItem1.AttachedControl = this.superTabControlPanel1;
			this.superTabItem1.GlobalItem = false;
			this.superTabItem1.Name = "superTabItem1";
			this.superTabItem1.Text = "superTabItem1";
			// 
			// superTabControlPanel2
			// 
			this.superTabControlPanel2.Controls.Add(this.MarketingPage2);
			this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.superTabControlPanel2.Location = new System.Drawing.Point(0, 0);
			this.superTabControlPanel2.Name = "superTabControlPanel2";
			this.superTabControlPanel2.Size = new System.Drawing.Size(744, 601);
			this.superTabControlPanel2.TabIndex = 0;
			this.superTabControlPanel2.TabItem = this.superTabItem2;
			// 
			// MarketingPage2
			// 
			this.MarketingPage2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MarketingPage2.FallBackURL = null;
			this.MarketingPage2.ForceLocalNavigation = false;
			this.MarketingPage2.InitialURL = null;
			this.MarketingPage2.Location = new System.Drawing.Point(0, 0);
			this.MarketingPage2.MinimumSize = new System.Drawing.Size(20, 20);
			this.MarketingPage2.Name = "MarketingPage2";
			this.MarketingPage2.ScrollBarsEnabled = false;
			this.MarketingPage2.Size = new System.Drawing.Size(744, 601);
			this.MarketingPage2.TabIndex = 0;
			// 
			// superTabItem2
			// 
			this.superTabItem2.AttachedControl = this.superTabControlPanel2;
			this.superTabItem2.GlobalItem = false;
			this.superTabItem2.Name = "superTabItem2";
			this.superTabItem2.Text = "superTabItem2";
			// 
			// labelItem1
			// 
			this.labelItem1.Image = ((System.Drawing.Image)(resources.GetObject("labelItem1.Image")));
			this.labelItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
			this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
			this.labelItem1.Name = "labelItem1";
			this.labelItem1.Width = 255;
			// 
			// labelItem2
			// 
			this.labelItem2.Image = global::FragmentationAnalyzer.Properties.Resources.help2;
			this.labelItem2.Name = "labelItem2";
			this.labelItem2.Click += new System.EventHandler(this.labelItem2_Click);
			// 
			// DatabaseListWorker
			// 
			this.DatabaseListWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DatabaseListWorker_DoWork);
			this.DatabaseListWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DatabaseListWorker_RunWorkerCompleted);
			// 
			// TableListWorker
			// 
			this.TableListWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.TableListWorker_DoWork);
			this.TableListWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.TableListWorker_RunWorkerCompleted);
			// 
			// AnalysisWorker
			// 
			this.AnalysisWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.AnalysisWorker_DoWork);
			this.AnalysisWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.AnalysisWorker_RunWorkerCompleted);
			// 
			// Form1a
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(744, 601);
			this.Controls.Add(this.superTabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1a";
			this.Text = "{0}";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form1_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
			this.superTabControl1.ResumeLayout(false);
			this.superTabControlPanel4.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this._LoadingPnl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
			this.superTabControlPanel3.ResumeLayout(false);
			this.superTabControlPanel1.ResumeLayout(false);
			this.superTabControlPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private DevComponents.DotNetBar.SuperTabControl superTabControl1;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
		private DevComponents.DotNetBar.SuperTabItem superTabItem4;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
		private DevComponents.DotNetBar.SuperTabItem superTabItem2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx _ServerNameCmBx;
		private DevComponents.DotNetBar.Controls.ComboBoxEx _AuthenticationTypeCmBx;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX _LoginTxBx;
		private DevComponents.DotNetBar.Controls.TextBoxX _PasswordTxBx;
		private DevComponents.DotNetBar.Controls.CheckBoxX _RememberPasswordChkBx;
		private DevComponents.DotNetBar.Controls.CheckBoxX _ExcludeSmallChkBx;
		private DevComponents.DotNetBar.Controls.TextBoxX _ExcludeSizeTxBx;
		private DevComponents.DotNetBar.ButtonX _GetDataBtn;
        private WebBrowser2 MarketingPage1;
		private WebBrowser2 MarketingPage2;
		private DevComponents.DotNetBar.LabelItem labelItem1;
		private DevComponents.DotNetBar.LabelItem labelItem2;
		private WebBrowser2 MarketingBanner;
		private DevComponents.DotNetBar.Controls.ComboBoxEx _TableCmBx;
		private DevComponents.Editors.ComboItem comboItem5;
		private DevComponents.Editors.ComboItem comboItem6;
		private DevComponents.DotNetBar.Controls.ComboBoxEx _DatabaseCmBx;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.Controls.TextBoxX _CriticalFragmentationThresholdTxBx;
		private DevComponents.DotNetBar.Controls.TextBoxX _WarningFragmentationThresholdTxBx;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.Controls.TextBoxX _NormalFragmentationThresholdTxBx;
		private System.ComponentModel.BackgroundWorker DatabaseListWorker;
		private System.ComponentModel.BackgroundWorker TableListWorker;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
		private WebBrowser2 MarketingPage3;
		private DevComponents.DotNetBar.SuperTabItem superTabItem3;
		private System.Windows.Forms.Panel _LoadingPnl;
		private MRG.Controls.UI.LoadingCircle loadingCircle1;
		private System.ComponentModel.BackgroundWorker AnalysisWorker;
		private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.ButtonX _RefreshTableListBtn;
        private DevComponents.DotNetBar.ButtonX _RefreshDatabaseListBtn;
	}
}
