using System.Drawing;
using System.Windows.Forms;

namespace RenviLin.N
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.S1 = new SplitContainer();
            this.S2 = new SplitContainer();
            this.pCall = new Panel();
            this.pPut = new Panel();
            this.tbControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.S3 = new SplitContainer();
            this.lbTotalPts = new Label();
            this.lbMaxTriggerOn = new Label();
            this.lbMaxOrderAmount = new Label();
            this.lbDailyLossLimit = new Label();
            this.lbPP = new Label();
            this.lbTime = new Label();
            this.lbTotalTo = new Label();
            this.lbFloating = new Label();
            this.lbTotalPnL = new Label();
            this.S4 = new SplitContainer();
            this.PLogin = new Panel();
            this.cbSites = new ComboBox();
            this.label26 = new Label();
            this.btnLogout = new Button();
            this.btnLogon = new Button();
            this.cbShowPassword = new CheckBox();
            this.cbTemplate = new ComboBox();
            this.tbPWD = new TextBox();
            this.tbLoginID = new TextBox();
            this.lbPassword = new Label();
            this.lbLoginID = new Label();
            this.lbTemplate = new Label();
            this.cbTradeVolForAll = new CheckBox();
            this.btnCloseSellLight = new Button();
            this.btnCloseBuyLight = new Button();
            this.btnTradeVol = new Button();
            this.tbTradeVol = new TextBox();
            this.label27 = new Label();
            this.btnCloseAllLight = new Button();
            this.cbSortMode = new ComboBox();
            this.label24 = new Label();
            this.rbBoth = new RadioButton();
            this.rbVolume = new RadioButton();
            this.rbRatio = new RadioButton();
            this.btnChangePWD = new Button();
            this.lbStockFilter = new Label();
            this.cbUFilter = new ComboBox();
            this.lbTradeVol = new Label();
            this.btnRemove = new Button();
            this.btnAdd = new Button();
            this.tbSymbol = new TextBox();
            this.lbSymbol = new Label();
            this.cbTinySize = new CheckBox();
            this.cbAddMode = new ComboBox();
            this.label25 = new Label();
            this.pInfo = new Panel();
            this.tabPage2 = new TabPage();
            this.btnExportTrades = new Button();
            this.rbFAK = new RadioButton();
            this.rbFOK = new RadioButton();
            this.cbKeyUnLock = new CheckBox();
            this.cbHighBSCol = new CheckBox();
            this.cbRedLight = new CheckBox();
            this.cbResetAP = new CheckBox();
            this.cbDisplayExtraInfo = new CheckBox();
            this.cbClickALS = new CheckBox();
            this.cbByPass24 = new CheckBox();
            this.cbDisplayRowInfo = new CheckBox();
            this.cbAlternatingColor = new CheckBox();
            this.label2 = new Label();
            this.tbTemplate = new TextBox();
            this.cbFontStyle = new ComboBox();
            this.lbFontSize = new Label();
            this.cbDisplayPts = new CheckBox();
            this.cbDisplayCost = new CheckBox();
            this.cbDisplayPnL = new CheckBox();
            this.tbMaxVol = new TextBox();
            this.label1 = new Label();
            this.lbTradingParamters = new Label();
            this.cbDisplayCurU = new CheckBox();
            this.lbAutoAction = new Label();
            this.lbDisplayItem = new Label();
            this.cbDisplayIssuers = new CheckBox();
            this.cbSellValCopy = new CheckBox();
            this.cbDisplayDervSize = new CheckBox();
            this.cbDisplayAS = new CheckBox();
            this.btnSave = new Button();
            this.tabPage3 = new TabPage();
            this.pSummary = new Panel();
            this.tabPage4 = new TabPage();
            this.pRecords = new Panel();
            this.pShortCutKey = new TabPage();
            this.btnErrorSound = new Button();
            this.btnSellSound = new Button();
            this.btnBuySound = new Button();
            this.label23 = new Label();
            this.cbErrorSound = new ComboBox();
            this.cbSellSound = new ComboBox();
            this.cbBuySound = new ComboBox();
            this.label22 = new Label();
            this.label21 = new Label();
            this.btnDefault = new Button();
            this.label20 = new Label();
            this.btnAPCap = new Button();
            this.label19 = new Label();
            this.label14 = new Label();
            this.label13 = new Label();
            this.btnCapSpot = new Button();
            this.btnBGColor = new Button();
            this.btnLossColor = new Button();
            this.btnFlatColor = new Button();
            this.btnProfitColor = new Button();
            this.label18 = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.btnTSOff = new Button();
            this.btnTSOn = new Button();
            this.label11 = new Label();
            this.label12 = new Label();
            this.btnValSub2 = new Button();
            this.btnValAdd2 = new Button();
            this.btnCapAsk = new Button();
            this.label10 = new Label();
            this.btnCapBid = new Button();
            this.label9 = new Label();
            this.btnValSub1 = new Button();
            this.label8 = new Label();
            this.btnValAdd1 = new Button();
            this.label7 = new Label();
            this.btnAPSub = new Button();
            this.label6 = new Label();
            this.btnAPAdd = new Button();
            this.label5 = new Label();
            this.btnTBOff = new Button();
            this.btnTBOn = new Button();
            this.label4 = new Label();
            this.label3 = new Label();
            this.lbCapPrice = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.S1)).BeginInit();
            this.S1.Panel1.SuspendLayout();
            this.S1.Panel2.SuspendLayout();
            this.S1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.S2)).BeginInit();
            this.S2.Panel1.SuspendLayout();
            this.S2.Panel2.SuspendLayout();
            this.S2.SuspendLayout();
            this.tbControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.S3)).BeginInit();
            this.S3.Panel1.SuspendLayout();
            this.S3.Panel2.SuspendLayout();
            this.S3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.S4)).BeginInit();
            this.S4.Panel1.SuspendLayout();
            this.S4.Panel2.SuspendLayout();
            this.S4.SuspendLayout();
            this.PLogin.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pShortCutKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // S1
            // 
            this.S1.BorderStyle = BorderStyle.Fixed3D;
            this.S1.Dock = DockStyle.Fill;
            this.S1.Location = new Point(0, 0);
            this.S1.Name = "S1";
            this.S1.Panel1.Controls.Add(this.S2);
            this.S1.Panel2.Controls.Add(this.tbControl);
            this.S1.Panel2.ImeMode = ImeMode.NoControl;
            this.S1.Size = new Size(1518, 847);
            this.S1.SplitterDistance = 1166;
            this.S1.TabIndex = 0;
            // 
            // S2
            // 
            this.S2.BorderStyle = BorderStyle.Fixed3D;
            this.S2.Dock = DockStyle.Fill;
            this.S2.Location = new Point(0, 0);
            this.S2.Name = "S2";
            this.S2.Orientation = Orientation.Horizontal;
            this.S2.Panel1.Controls.Add(this.pCall);
            this.S2.Panel2.Controls.Add(this.pPut);
            this.S2.Size = new Size(1166, 847);
            this.S2.SplitterDistance = 384;
            this.S2.TabIndex = 1;
            // 
            // pCall
            // 
            this.pCall.Dock = DockStyle.Fill;
            this.pCall.Location = new Point(0, 0);
            this.pCall.Name = "pCall";
            this.pCall.Size = new Size(1162, 380);
            this.pCall.TabIndex = 0;
            // 
            // pPut
            // 
            this.pPut.Dock = DockStyle.Fill;
            this.pPut.Location = new Point(0, 0);
            this.pPut.Name = "pPut";
            this.pPut.Size = new Size(1162, 455);
            this.pPut.TabIndex = 1;
            this.pPut.Paint += new PaintEventHandler(this.pPut_Paint);
            // 
            // tbControl
            // 
            this.tbControl.Controls.Add(this.tabPage1);
            this.tbControl.Controls.Add(this.tabPage2);
            this.tbControl.Controls.Add(this.tabPage3);
            this.tbControl.Controls.Add(this.tabPage4);
            this.tbControl.Controls.Add(this.pShortCutKey);
            this.tbControl.Dock = DockStyle.Fill;
            this.tbControl.Location = new Point(0, 0);
            this.tbControl.Name = "tbControl";
            this.tbControl.SelectedIndex = 0;
            this.tbControl.Size = new Size(344, 843);
            this.tbControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.S3);
            this.tabPage1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(336, 817);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Main";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // S3
            // 
            this.S3.BorderStyle = BorderStyle.Fixed3D;
            this.S3.Dock = DockStyle.Fill;
            this.S3.Location = new Point(3, 3);
            this.S3.Name = "S3";
            this.S3.Orientation = Orientation.Horizontal;
            this.S3.Panel1.Controls.Add(this.lbTotalPts);
            this.S3.Panel1.Controls.Add(this.lbMaxTriggerOn);
            this.S3.Panel1.Controls.Add(this.lbMaxOrderAmount);
            this.S3.Panel1.Controls.Add(this.lbDailyLossLimit);
            this.S3.Panel1.Controls.Add(this.lbPP);
            this.S3.Panel1.Controls.Add(this.lbTime);
            this.S3.Panel1.Controls.Add(this.lbTotalTo);
            this.S3.Panel1.Controls.Add(this.lbFloating);
            this.S3.Panel1.Controls.Add(this.lbTotalPnL);
            this.S3.Panel2.Controls.Add(this.S4);
            this.S3.Size = new Size(330, 811);
            this.S3.SplitterDistance = 161;
            this.S3.TabIndex = 0;
            // 
            // lbTotalPts
            // 
            this.lbTotalPts.AutoSize = true;
            this.lbTotalPts.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTotalPts.Location = new Point(167, 72);
            this.lbTotalPts.Name = "lbTotalPts";
            this.lbTotalPts.Size = new Size(57, 15);
            this.lbTotalPts.TabIndex = 58;
            this.lbTotalPts.Text = "Total Pts:";
            // 
            // lbMaxTriggerOn
            // 
            this.lbMaxTriggerOn.AutoSize = true;
            this.lbMaxTriggerOn.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxTriggerOn.Location = new Point(14, 134);
            this.lbMaxTriggerOn.Name = "lbMaxTriggerOn";
            this.lbMaxTriggerOn.Size = new Size(95, 15);
            this.lbMaxTriggerOn.TabIndex = 57;
            this.lbMaxTriggerOn.Text = "Max Trigger On:";
            // 
            // lbMaxOrderAmount
            // 
            this.lbMaxOrderAmount.AutoSize = true;
            this.lbMaxOrderAmount.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbMaxOrderAmount.Location = new Point(167, 103);
            this.lbMaxOrderAmount.Name = "lbMaxOrderAmount";
            this.lbMaxOrderAmount.Size = new Size(135, 15);
            this.lbMaxOrderAmount.TabIndex = 56;
            this.lbMaxOrderAmount.Text = "Max Order Amount: N/A";
            // 
            // lbDailyLossLimit
            // 
            this.lbDailyLossLimit.AutoSize = true;
            this.lbDailyLossLimit.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbDailyLossLimit.Location = new Point(14, 103);
            this.lbDailyLossLimit.Name = "lbDailyLossLimit";
            this.lbDailyLossLimit.Size = new Size(115, 15);
            this.lbDailyLossLimit.TabIndex = 55;
            this.lbDailyLossLimit.Text = "Daily Loss Limt: N/A";
            // 
            // lbPP
            // 
            this.lbPP.AutoSize = true;
            this.lbPP.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbPP.Location = new Point(14, 72);
            this.lbPP.Name = "lbPP";
            this.lbPP.Size = new Size(48, 15);
            this.lbPP.TabIndex = 54;
            this.lbPP.Text = "PP: N/A";
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.Location = new Point(14, 16);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new Size(38, 15);
            this.lbTime.TabIndex = 53;
            this.lbTime.Text = "Time:";
            // 
            // lbTotalTo
            // 
            this.lbTotalTo.AutoSize = true;
            this.lbTotalTo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTotalTo.Location = new Point(167, 16);
            this.lbTotalTo.Name = "lbTotalTo";
            this.lbTotalTo.Size = new Size(56, 15);
            this.lbTotalTo.TabIndex = 52;
            this.lbTotalTo.Text = "Total TO:";
            // 
            // lbFloating
            // 
            this.lbFloating.AutoSize = true;
            this.lbFloating.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbFloating.Location = new Point(167, 43);
            this.lbFloating.Name = "lbFloating";
            this.lbFloating.Size = new Size(54, 15);
            this.lbFloating.TabIndex = 50;
            this.lbFloating.Text = "Floating:";
            // 
            // lbTotalPnL
            // 
            this.lbTotalPnL.AutoSize = true;
            this.lbTotalPnL.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTotalPnL.Location = new Point(14, 43);
            this.lbTotalPnL.Name = "lbTotalPnL";
            this.lbTotalPnL.Size = new Size(62, 15);
            this.lbTotalPnL.TabIndex = 51;
            this.lbTotalPnL.Text = "Total PnL:";
            // 
            // S4
            // 
            this.S4.BorderStyle = BorderStyle.Fixed3D;
            this.S4.Dock = DockStyle.Fill;
            this.S4.Location = new Point(0, 0);
            this.S4.Name = "S4";
            this.S4.Orientation = Orientation.Horizontal;
            this.S4.Panel1.Controls.Add(this.PLogin);
            this.S4.Panel1.Controls.Add(this.cbTradeVolForAll);
            this.S4.Panel1.Controls.Add(this.btnCloseSellLight);
            this.S4.Panel1.Controls.Add(this.btnCloseBuyLight);
            this.S4.Panel1.Controls.Add(this.btnTradeVol);
            this.S4.Panel1.Controls.Add(this.tbTradeVol);
            this.S4.Panel1.Controls.Add(this.label27);
            this.S4.Panel1.Controls.Add(this.btnCloseAllLight);
            this.S4.Panel1.Controls.Add(this.cbSortMode);
            this.S4.Panel1.Controls.Add(this.label24);
            this.S4.Panel1.Controls.Add(this.rbBoth);
            this.S4.Panel1.Controls.Add(this.rbVolume);
            this.S4.Panel1.Controls.Add(this.rbRatio);
            this.S4.Panel1.Controls.Add(this.btnChangePWD);
            this.S4.Panel1.Controls.Add(this.lbStockFilter);
            this.S4.Panel1.Controls.Add(this.cbUFilter);
            this.S4.Panel1.Controls.Add(this.lbTradeVol);
            this.S4.Panel1.Controls.Add(this.btnRemove);
            this.S4.Panel1.Controls.Add(this.btnAdd);
            this.S4.Panel1.Controls.Add(this.tbSymbol);
            this.S4.Panel1.Controls.Add(this.lbSymbol);
            this.S4.Panel1.Controls.Add(this.cbTinySize);
            this.S4.Panel1.Controls.Add(this.cbAddMode);
            this.S4.Panel1.Controls.Add(this.label25);
            this.S4.Panel1.Cursor = Cursors.Default;
            this.S4.Panel2.Controls.Add(this.pInfo);
            this.S4.Size = new Size(330, 646);
            this.S4.SplitterDistance = 319;
            this.S4.TabIndex = 1;
            // 
            // PLogin
            // 
            this.PLogin.Controls.Add(this.cbSites);
            this.PLogin.Controls.Add(this.label26);
            this.PLogin.Controls.Add(this.btnLogout);
            this.PLogin.Controls.Add(this.btnLogon);
            this.PLogin.Controls.Add(this.cbShowPassword);
            this.PLogin.Controls.Add(this.cbTemplate);
            this.PLogin.Controls.Add(this.tbPWD);
            this.PLogin.Controls.Add(this.tbLoginID);
            this.PLogin.Controls.Add(this.lbPassword);
            this.PLogin.Controls.Add(this.lbLoginID);
            this.PLogin.Controls.Add(this.lbTemplate);
            this.PLogin.Dock = DockStyle.Fill;
            this.PLogin.Location = new Point(0, 0);
            this.PLogin.Name = "PLogin";
            this.PLogin.Size = new Size(326, 315);
            this.PLogin.TabIndex = 117;
            // 
            // cbSites
            // 
            this.cbSites.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSites.Enabled = false;
            this.cbSites.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSites.FormattingEnabled = true;
            this.cbSites.Items.AddRange(new object[] {
            "Site2"});
            this.cbSites.Location = new Point(107, 14);
            this.cbSites.Name = "cbSites";
            this.cbSites.Size = new Size(114, 23);
            this.cbSites.TabIndex = 22;
            this.cbSites.SelectedIndexChanged += new System.EventHandler(this.cbSites_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(20, 17);
            this.label26.Name = "label26";
            this.label26.Size = new Size(31, 15);
            this.label26.TabIndex = 21;
            this.label26.Text = "Site:";
            // 
            // btnLogout
            // 
            this.btnLogout.FlatStyle = FlatStyle.Popup;
            this.btnLogout.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLogout.Location = new Point(21, 203);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new Size(200, 30);
            this.btnLogout.TabIndex = 20;
            this.btnLogout.Text = "Logout";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Visible = false;
            // 
            // btnLogon
            // 
            this.btnLogon.FlatStyle = FlatStyle.Popup;
            this.btnLogon.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLogon.Location = new Point(21, 166);
            this.btnLogon.Name = "btnLogon";
            this.btnLogon.Size = new Size(200, 30);
            this.btnLogon.TabIndex = 19;
            this.btnLogon.Text = "Login";
            this.btnLogon.UseVisualStyleBackColor = true;
            this.btnLogon.Click += new System.EventHandler(this.btnLogon_Click);
            // 
            // cbShowPassword
            // 
            this.cbShowPassword.AutoSize = true;
            this.cbShowPassword.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbShowPassword.Location = new Point(21, 134);
            this.cbShowPassword.Name = "cbShowPassword";
            this.cbShowPassword.Size = new Size(114, 19);
            this.cbShowPassword.TabIndex = 18;
            this.cbShowPassword.Text = "Show Password";
            this.cbShowPassword.UseVisualStyleBackColor = true;
            this.cbShowPassword.CheckedChanged += new System.EventHandler(this.cbShowPassword_CheckedChanged);
            // 
            // cbTemplate
            // 
            this.cbTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTemplate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTemplate.FormattingEnabled = true;
            this.cbTemplate.Location = new Point(107, 43);
            this.cbTemplate.Name = "cbTemplate";
            this.cbTemplate.Size = new Size(114, 23);
            this.cbTemplate.TabIndex = 17;
            this.cbTemplate.SelectedIndexChanged += new System.EventHandler(this.cbTemplate_SelectedIndexChanged);
            // 
            // tbPWD
            // 
            this.tbPWD.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbPWD.Location = new Point(107, 101);
            this.tbPWD.Name = "tbPWD";
            this.tbPWD.PasswordChar = '*';
            this.tbPWD.Size = new Size(114, 21);
            this.tbPWD.TabIndex = 16;
            // 
            // tbLoginID
            // 
            this.tbLoginID.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbLoginID.Location = new Point(107, 73);
            this.tbLoginID.Name = "tbLoginID";
            this.tbLoginID.Size = new Size(114, 21);
            this.tbLoginID.TabIndex = 15;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbPassword.Location = new Point(18, 102);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new Size(64, 15);
            this.lbPassword.TabIndex = 14;
            this.lbPassword.Text = "Password:";
            // 
            // lbLoginID
            // 
            this.lbLoginID.AutoSize = true;
            this.lbLoginID.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbLoginID.Location = new Point(18, 74);
            this.lbLoginID.Name = "lbLoginID";
            this.lbLoginID.Size = new Size(56, 15);
            this.lbLoginID.TabIndex = 13;
            this.lbLoginID.Text = "Login ID:";
            // 
            // lbTemplate
            // 
            this.lbTemplate.AutoSize = true;
            this.lbTemplate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTemplate.Location = new Point(18, 46);
            this.lbTemplate.Name = "lbTemplate";
            this.lbTemplate.Size = new Size(62, 15);
            this.lbTemplate.TabIndex = 12;
            this.lbTemplate.Text = "Template:";
            // 
            // cbTradeVolForAll
            // 
            this.cbTradeVolForAll.AutoSize = true;
            this.cbTradeVolForAll.Location = new Point(223, 124);
            this.cbTradeVolForAll.Name = "cbTradeVolForAll";
            this.cbTradeVolForAll.Size = new Size(15, 14);
            this.cbTradeVolForAll.TabIndex = 139;
            this.cbTradeVolForAll.UseVisualStyleBackColor = true;
            // 
            // btnCloseSellLight
            // 
            this.btnCloseSellLight.BackColor = Color.White;
            this.btnCloseSellLight.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseSellLight.Location = new Point(114, 285);
            this.btnCloseSellLight.Name = "btnCloseSellLight";
            this.btnCloseSellLight.Size = new Size(80, 31);
            this.btnCloseSellLight.TabIndex = 138;
            this.btnCloseSellLight.Text = "Close Sell";
            this.btnCloseSellLight.UseVisualStyleBackColor = false;
            this.btnCloseSellLight.Click += new System.EventHandler(this.btnCloseSellLight_Click);
            // 
            // btnCloseBuyLight
            // 
            this.btnCloseBuyLight.BackColor = Color.White;
            this.btnCloseBuyLight.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseBuyLight.Location = new Point(28, 285);
            this.btnCloseBuyLight.Name = "btnCloseBuyLight";
            this.btnCloseBuyLight.Size = new Size(80, 31);
            this.btnCloseBuyLight.TabIndex = 137;
            this.btnCloseBuyLight.Text = "Close Buy";
            this.btnCloseBuyLight.UseVisualStyleBackColor = false;
            this.btnCloseBuyLight.Click += new System.EventHandler(this.btnCloseBuyLight_Click);
            // 
            // btnTradeVol
            // 
            this.btnTradeVol.BackColor = Color.LightGreen;
            this.btnTradeVol.FlatStyle = FlatStyle.Popup;
            this.btnTradeVol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnTradeVol.Location = new Point(174, 117);
            this.btnTradeVol.Name = "btnTradeVol";
            this.btnTradeVol.Size = new Size(37, 25);
            this.btnTradeVol.TabIndex = 136;
            this.btnTradeVol.Text = "✓";
            this.btnTradeVol.UseVisualStyleBackColor = false;
            this.btnTradeVol.Click += new System.EventHandler(this.btnTradeVol_Click);
            // 
            // tbTradeVol
            // 
            this.tbTradeVol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbTradeVol.Location = new Point(105, 119);
            this.tbTradeVol.Name = "tbTradeVol";
            this.tbTradeVol.Size = new Size(42, 21);
            this.tbTradeVol.TabIndex = 135;
            this.tbTradeVol.Text = "100";
            this.tbTradeVol.TextAlign = HorizontalAlignment.Right;
            this.tbTradeVol.KeyPress += new KeyPressEventHandler(this.tbTradeVol_KeyPress);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new Point(153, 122);
            this.label27.Name = "label27";
            this.label27.Size = new Size(15, 15);
            this.label27.TabIndex = 134;
            this.label27.Text = "K";
            // 
            // btnCloseAllLight
            // 
            this.btnCloseAllLight.BackColor = Color.White;
            this.btnCloseAllLight.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseAllLight.Location = new Point(200, 285);
            this.btnCloseAllLight.Name = "btnCloseAllLight";
            this.btnCloseAllLight.Size = new Size(80, 31);
            this.btnCloseAllLight.TabIndex = 133;
            this.btnCloseAllLight.Text = "Close All";
            this.btnCloseAllLight.UseVisualStyleBackColor = false;
            this.btnCloseAllLight.Click += new System.EventHandler(this.btnCloseAllLight_Click);
            // 
            // cbSortMode
            // 
            this.cbSortMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSortMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSortMode.FormattingEnabled = true;
            this.cbSortMode.Items.AddRange(new object[] {
            "No Sorting",
            "Sort By Position Size",
            "Sort By U & D"});
            this.cbSortMode.Location = new Point(105, 183);
            this.cbSortMode.Name = "cbSortMode";
            this.cbSortMode.Size = new Size(141, 23);
            this.cbSortMode.TabIndex = 119;
            this.cbSortMode.SelectedIndexChanged += new System.EventHandler(this.cbSortMode_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new Point(25, 186);
            this.label24.Name = "label24";
            this.label24.Size = new Size(67, 15);
            this.label24.TabIndex = 118;
            this.label24.Text = "Sort Mode:";
            // 
            // rbBoth
            // 
            this.rbBoth.AutoSize = true;
            this.rbBoth.Checked = true;
            this.rbBoth.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbBoth.Location = new Point(166, 51);
            this.rbBoth.Name = "rbBoth";
            this.rbBoth.Size = new Size(50, 19);
            this.rbBoth.TabIndex = 116;
            this.rbBoth.TabStop = true;
            this.rbBoth.Text = "Both";
            this.rbBoth.UseVisualStyleBackColor = true;
            this.rbBoth.CheckedChanged += new System.EventHandler(this.rbBoth_CheckedChanged);
            // 
            // rbVolume
            // 
            this.rbVolume.AutoSize = true;
            this.rbVolume.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbVolume.Location = new Point(93, 51);
            this.rbVolume.Name = "rbVolume";
            this.rbVolume.Size = new Size(67, 19);
            this.rbVolume.TabIndex = 115;
            this.rbVolume.Text = "Volume";
            this.rbVolume.UseVisualStyleBackColor = true;
            this.rbVolume.CheckedChanged += new System.EventHandler(this.rbVolume_CheckedChanged);
            // 
            // rbRatio
            // 
            this.rbRatio.AutoSize = true;
            this.rbRatio.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbRatio.Location = new Point(28, 51);
            this.rbRatio.Name = "rbRatio";
            this.rbRatio.Size = new Size(54, 19);
            this.rbRatio.TabIndex = 114;
            this.rbRatio.Text = "Ratio";
            this.rbRatio.UseVisualStyleBackColor = true;
            this.rbRatio.CheckedChanged += new System.EventHandler(this.rbRatio_CheckedChanged);
            // 
            // btnChangePWD
            // 
            this.btnChangePWD.BackColor = Color.White;
            this.btnChangePWD.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnChangePWD.Location = new Point(28, 248);
            this.btnChangePWD.Name = "btnChangePWD";
            this.btnChangePWD.Size = new Size(100, 31);
            this.btnChangePWD.TabIndex = 113;
            this.btnChangePWD.Text = "Change PWD";
            this.btnChangePWD.UseVisualStyleBackColor = false;
            // 
            // lbStockFilter
            // 
            this.lbStockFilter.AutoSize = true;
            this.lbStockFilter.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbStockFilter.Location = new Point(25, 153);
            this.lbStockFilter.Name = "lbStockFilter";
            this.lbStockFilter.Size = new Size(70, 15);
            this.lbStockFilter.TabIndex = 112;
            this.lbStockFilter.Text = "Stock Filter:";
            // 
            // cbUFilter
            // 
            this.cbUFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUFilter.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbUFilter.FormattingEnabled = true;
            this.cbUFilter.Location = new Point(105, 150);
            this.cbUFilter.Name = "cbUFilter";
            this.cbUFilter.Size = new Size(141, 23);
            this.cbUFilter.TabIndex = 111;
            // 
            // lbTradeVol
            // 
            this.lbTradeVol.AutoSize = true;
            this.lbTradeVol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbTradeVol.Location = new Point(25, 122);
            this.lbTradeVol.Name = "lbTradeVol";
            this.lbTradeVol.Size = new Size(62, 15);
            this.lbTradeVol.TabIndex = 109;
            this.lbTradeVol.Text = "Trade Vol:";
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = Color.White;
            this.btnRemove.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new Point(114, 79);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(80, 31);
            this.btnRemove.TabIndex = 107;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.White;
            this.btnAdd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new Point(28, 80);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(80, 31);
            this.btnAdd.TabIndex = 106;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // tbSymbol
            // 
            this.tbSymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbSymbol.Location = new Point(88, 16);
            this.tbSymbol.Name = "tbSymbol";
            this.tbSymbol.Size = new Size(158, 21);
            this.tbSymbol.TabIndex = 105;
            // 
            // lbSymbol
            // 
            this.lbSymbol.AutoSize = true;
            this.lbSymbol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbSymbol.Location = new Point(25, 19);
            this.lbSymbol.Name = "lbSymbol";
            this.lbSymbol.Size = new Size(51, 15);
            this.lbSymbol.TabIndex = 56;
            this.lbSymbol.Text = "Symbol:";
            // 
            // cbTinySize
            // 
            this.cbTinySize.AutoSize = true;
            this.cbTinySize.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTinySize.Location = new Point(145, 253);
            this.cbTinySize.Name = "cbTinySize";
            this.cbTinySize.Size = new Size(93, 19);
            this.cbTinySize.TabIndex = 120;
            this.cbTinySize.Text = "Tiny Volume";
            this.cbTinySize.UseVisualStyleBackColor = true;
            // 
            // cbAddMode
            // 
            this.cbAddMode.BackColor = Color.White;
            this.cbAddMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAddMode.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbAddMode.FormattingEnabled = true;
            this.cbAddMode.Items.AddRange(new object[] {
            "Last Row",
            "Row of Same Symbol",
            "Cursor Row"});
            this.cbAddMode.Location = new Point(105, 217);
            this.cbAddMode.Name = "cbAddMode";
            this.cbAddMode.Size = new Size(141, 23);
            this.cbAddMode.TabIndex = 132;
            this.cbAddMode.SelectedIndexChanged += new System.EventHandler(this.cbAddMode_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(25, 220);
            this.label25.Name = "label25";
            this.label25.Size = new Size(66, 15);
            this.label25.TabIndex = 131;
            this.label25.Text = "Add Mode:";
            // 
            // pInfo
            // 
            this.pInfo.Dock = DockStyle.Fill;
            this.pInfo.Location = new Point(0, 0);
            this.pInfo.Name = "pInfo";
            this.pInfo.Size = new Size(326, 319);
            this.pInfo.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnExportTrades);
            this.tabPage2.Controls.Add(this.rbFAK);
            this.tabPage2.Controls.Add(this.rbFOK);
            this.tabPage2.Controls.Add(this.cbKeyUnLock);
            this.tabPage2.Controls.Add(this.cbHighBSCol);
            this.tabPage2.Controls.Add(this.cbRedLight);
            this.tabPage2.Controls.Add(this.cbResetAP);
            this.tabPage2.Controls.Add(this.cbDisplayExtraInfo);
            this.tabPage2.Controls.Add(this.cbClickALS);
            this.tabPage2.Controls.Add(this.cbByPass24);
            this.tabPage2.Controls.Add(this.cbDisplayRowInfo);
            this.tabPage2.Controls.Add(this.cbAlternatingColor);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.tbTemplate);
            this.tabPage2.Controls.Add(this.cbFontStyle);
            this.tabPage2.Controls.Add(this.lbFontSize);
            this.tabPage2.Controls.Add(this.cbDisplayPts);
            this.tabPage2.Controls.Add(this.cbDisplayCost);
            this.tabPage2.Controls.Add(this.cbDisplayPnL);
            this.tabPage2.Controls.Add(this.tbMaxVol);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.lbTradingParamters);
            this.tabPage2.Controls.Add(this.cbDisplayCurU);
            this.tabPage2.Controls.Add(this.lbAutoAction);
            this.tabPage2.Controls.Add(this.lbDisplayItem);
            this.tabPage2.Controls.Add(this.cbDisplayIssuers);
            this.tabPage2.Controls.Add(this.cbSellValCopy);
            this.tabPage2.Controls.Add(this.cbDisplayDervSize);
            this.tabPage2.Controls.Add(this.cbDisplayAS);
            this.tabPage2.Controls.Add(this.btnSave);
            this.tabPage2.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(336, 817);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Control";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnExportTrades
            // 
            this.btnExportTrades.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExportTrades.Location = new Point(20, 453);
            this.btnExportTrades.Name = "btnExportTrades";
            this.btnExportTrades.Size = new Size(121, 26);
            this.btnExportTrades.TabIndex = 133;
            this.btnExportTrades.Text = "Export Trades";
            this.btnExportTrades.UseVisualStyleBackColor = true;
            this.btnExportTrades.Click += new System.EventHandler(this.btnExportTrades_Click);
            // 
            // rbFAK
            // 
            this.rbFAK.AutoSize = true;
            this.rbFAK.Checked = true;
            this.rbFAK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbFAK.Location = new Point(162, 416);
            this.rbFAK.Name = "rbFAK";
            this.rbFAK.Size = new Size(87, 20);
            this.rbFAK.TabIndex = 132;
            this.rbFAK.TabStop = true;
            this.rbFAK.Text = "FAK Order";
            this.rbFAK.UseVisualStyleBackColor = true;
            this.rbFAK.CheckedChanged += new System.EventHandler(this.rbFAK_CheckedChanged);
            // 
            // rbFOK
            // 
            this.rbFOK.AutoSize = true;
            this.rbFOK.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rbFOK.Location = new Point(20, 416);
            this.rbFOK.Name = "rbFOK";
            this.rbFOK.Size = new Size(88, 20);
            this.rbFOK.TabIndex = 131;
            this.rbFOK.Text = "FOK Order";
            this.rbFOK.UseVisualStyleBackColor = true;
            this.rbFOK.CheckedChanged += new System.EventHandler(this.rbFOK_CheckedChanged);
            // 
            // cbKeyUnLock
            // 
            this.cbKeyUnLock.AutoSize = true;
            this.cbKeyUnLock.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbKeyUnLock.Location = new Point(162, 159);
            this.cbKeyUnLock.Name = "cbKeyUnLock";
            this.cbKeyUnLock.Size = new Size(87, 19);
            this.cbKeyUnLock.TabIndex = 130;
            this.cbKeyUnLock.Text = "Key Unlock";
            this.cbKeyUnLock.UseVisualStyleBackColor = true;
            this.cbKeyUnLock.CheckedChanged += new System.EventHandler(this.cbKeyLock_CheckedChanged);
            // 
            // cbHighBSCol
            // 
            this.cbHighBSCol.AutoSize = true;
            this.cbHighBSCol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbHighBSCol.Location = new Point(162, 134);
            this.cbHighBSCol.Name = "cbHighBSCol";
            this.cbHighBSCol.Size = new Size(118, 19);
            this.cbHighBSCol.TabIndex = 129;
            this.cbHighBSCol.Text = "Highlight B/S Col";
            this.cbHighBSCol.UseVisualStyleBackColor = true;
            this.cbHighBSCol.CheckedChanged += new System.EventHandler(this.cbHighBSCol_CheckedChanged);
            // 
            // cbRedLight
            // 
            this.cbRedLight.AutoSize = true;
            this.cbRedLight.Checked = true;
            this.cbRedLight.CheckState = CheckState.Checked;
            this.cbRedLight.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbRedLight.Location = new Point(20, 355);
            this.cbRedLight.Name = "cbRedLight";
            this.cbRedLight.Size = new Size(166, 19);
            this.cbRedLight.TabIndex = 128;
            this.cbRedLight.Text = "Red Light When Rejected";
            this.cbRedLight.UseVisualStyleBackColor = true;
            this.cbRedLight.CheckedChanged += new System.EventHandler(this.cbRedLight_CheckedChanged);
            // 
            // cbResetAP
            // 
            this.cbResetAP.AutoSize = true;
            this.cbResetAP.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbResetAP.Location = new Point(20, 330);
            this.cbResetAP.Name = "cbResetAP";
            this.cbResetAP.Size = new Size(76, 19);
            this.cbResetAP.TabIndex = 127;
            this.cbResetAP.Text = "Reset AP";
            this.cbResetAP.UseVisualStyleBackColor = true;
            this.cbResetAP.CheckedChanged += new System.EventHandler(this.cbResetAP_CheckedChanged);
            // 
            // cbDisplayExtraInfo
            // 
            this.cbDisplayExtraInfo.AutoSize = true;
            this.cbDisplayExtraInfo.Checked = true;
            this.cbDisplayExtraInfo.CheckState = CheckState.Checked;
            this.cbDisplayExtraInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayExtraInfo.Location = new Point(161, 108);
            this.cbDisplayExtraInfo.Name = "cbDisplayExtraInfo";
            this.cbDisplayExtraInfo.Size = new Size(120, 19);
            this.cbDisplayExtraInfo.TabIndex = 126;
            this.cbDisplayExtraInfo.Text = "Display Extra Info";
            this.cbDisplayExtraInfo.UseVisualStyleBackColor = true;
            // 
            // cbClickALS
            // 
            this.cbClickALS.AutoSize = true;
            this.cbClickALS.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbClickALS.Location = new Point(20, 305);
            this.cbClickALS.Name = "cbClickALS";
            this.cbClickALS.Size = new Size(93, 19);
            this.cbClickALS.TabIndex = 125;
            this.cbClickALS.Text = "Click All ALS";
            this.cbClickALS.UseVisualStyleBackColor = true;
            this.cbClickALS.CheckedChanged += new System.EventHandler(this.cbClickALS_CheckedChanged);
            // 
            // cbByPass24
            // 
            this.cbByPass24.AutoSize = true;
            this.cbByPass24.Checked = true;
            this.cbByPass24.CheckState = CheckState.Checked;
            this.cbByPass24.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbByPass24.Location = new Point(20, 380);
            this.cbByPass24.Name = "cbByPass24";
            this.cbByPass24.Size = new Size(232, 19);
            this.cbByPass24.TabIndex = 124;
            this.cbByPass24.Text = "By Pass 24-S Guard ( Force B/S Only )";
            this.cbByPass24.UseVisualStyleBackColor = true;
            this.cbByPass24.CheckedChanged += new System.EventHandler(this.cbByPass24_CheckedChanged);
            // 
            // cbDisplayRowInfo
            // 
            this.cbDisplayRowInfo.AutoSize = true;
            this.cbDisplayRowInfo.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayRowInfo.Location = new Point(162, 56);
            this.cbDisplayRowInfo.Name = "cbDisplayRowInfo";
            this.cbDisplayRowInfo.Size = new Size(117, 19);
            this.cbDisplayRowInfo.TabIndex = 123;
            this.cbDisplayRowInfo.Text = "Display Row Info";
            this.cbDisplayRowInfo.UseVisualStyleBackColor = true;
            // 
            // cbAlternatingColor
            // 
            this.cbAlternatingColor.AutoSize = true;
            this.cbAlternatingColor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbAlternatingColor.Location = new Point(161, 83);
            this.cbAlternatingColor.Name = "cbAlternatingColor";
            this.cbAlternatingColor.Size = new Size(116, 19);
            this.cbAlternatingColor.TabIndex = 122;
            this.cbAlternatingColor.Text = "Alternating Color";
            this.cbAlternatingColor.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(158, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(119, 15);
            this.label2.TabIndex = 121;
            this.label2.Text = "Display Items (2):";
            // 
            // tbTemplate
            // 
            this.tbTemplate.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbTemplate.Location = new Point(162, 300);
            this.tbTemplate.Name = "tbTemplate";
            this.tbTemplate.Size = new Size(131, 21);
            this.tbTemplate.TabIndex = 120;
            this.tbTemplate.Text = "Template1";
            this.tbTemplate.TextAlign = HorizontalAlignment.Right;
            // 
            // cbFontStyle
            // 
            this.cbFontStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFontStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbFontStyle.FormattingEnabled = true;
            this.cbFontStyle.Items.AddRange(new object[] {
            "9",
            "6",
            "7",
            "8",
            "10",
            "11"});
            this.cbFontStyle.Location = new Point(162, 266);
            this.cbFontStyle.Name = "cbFontStyle";
            this.cbFontStyle.Size = new Size(74, 23);
            this.cbFontStyle.TabIndex = 119;
            // 
            // lbFontSize
            // 
            this.lbFontSize.AutoSize = true;
            this.lbFontSize.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbFontSize.Location = new Point(159, 239);
            this.lbFontSize.Name = "lbFontSize";
            this.lbFontSize.Size = new Size(97, 15);
            this.lbFontSize.TabIndex = 118;
            this.lbFontSize.Text = "C/P Font Size:";
            // 
            // cbDisplayPts
            // 
            this.cbDisplayPts.AutoSize = true;
            this.cbDisplayPts.Checked = true;
            this.cbDisplayPts.CheckState = CheckState.Checked;
            this.cbDisplayPts.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayPts.Location = new Point(20, 209);
            this.cbDisplayPts.Name = "cbDisplayPts";
            this.cbDisplayPts.Size = new Size(86, 19);
            this.cbDisplayPts.TabIndex = 117;
            this.cbDisplayPts.Text = "Display Pts";
            this.cbDisplayPts.UseVisualStyleBackColor = true;
            // 
            // cbDisplayCost
            // 
            this.cbDisplayCost.AutoSize = true;
            this.cbDisplayCost.Checked = true;
            this.cbDisplayCost.CheckState = CheckState.Checked;
            this.cbDisplayCost.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayCost.Location = new Point(20, 184);
            this.cbDisplayCost.Name = "cbDisplayCost";
            this.cbDisplayCost.Size = new Size(93, 19);
            this.cbDisplayCost.TabIndex = 116;
            this.cbDisplayCost.Text = "Display Cost";
            this.cbDisplayCost.UseVisualStyleBackColor = true;
            // 
            // cbDisplayPnL
            // 
            this.cbDisplayPnL.AutoSize = true;
            this.cbDisplayPnL.Checked = true;
            this.cbDisplayPnL.CheckState = CheckState.Checked;
            this.cbDisplayPnL.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayPnL.Location = new Point(20, 159);
            this.cbDisplayPnL.Name = "cbDisplayPnL";
            this.cbDisplayPnL.Size = new Size(91, 19);
            this.cbDisplayPnL.TabIndex = 115;
            this.cbDisplayPnL.Text = "Display PnL";
            this.cbDisplayPnL.UseVisualStyleBackColor = true;
            // 
            // tbMaxVol
            // 
            this.tbMaxVol.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxVol.Location = new Point(248, 207);
            this.tbMaxVol.Name = "tbMaxVol";
            this.tbMaxVol.Size = new Size(69, 21);
            this.tbMaxVol.TabIndex = 114;
            this.tbMaxVol.Text = "1000";
            this.tbMaxVol.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(158, 209);
            this.label1.Name = "label1";
            this.label1.Size = new Size(79, 15);
            this.label1.TabIndex = 113;
            this.label1.Text = "Max Vol ( K ):";
            // 
            // lbTradingParamters
            // 
            this.lbTradingParamters.AutoSize = true;
            this.lbTradingParamters.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbTradingParamters.Location = new Point(157, 183);
            this.lbTradingParamters.Name = "lbTradingParamters";
            this.lbTradingParamters.Size = new Size(134, 15);
            this.lbTradingParamters.TabIndex = 112;
            this.lbTradingParamters.Text = "Trading Parameters";
            // 
            // cbDisplayCurU
            // 
            this.cbDisplayCurU.AutoSize = true;
            this.cbDisplayCurU.Checked = true;
            this.cbDisplayCurU.CheckState = CheckState.Checked;
            this.cbDisplayCurU.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayCurU.Location = new Point(20, 83);
            this.cbDisplayCurU.Name = "cbDisplayCurU";
            this.cbDisplayCurU.Size = new Size(100, 19);
            this.cbDisplayCurU.TabIndex = 111;
            this.cbDisplayCurU.Text = "Display Cur U";
            this.cbDisplayCurU.UseVisualStyleBackColor = true;
            // 
            // lbAutoAction
            // 
            this.lbAutoAction.AutoSize = true;
            this.lbAutoAction.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbAutoAction.Location = new Point(17, 249);
            this.lbAutoAction.Name = "lbAutoAction";
            this.lbAutoAction.Size = new Size(89, 15);
            this.lbAutoAction.TabIndex = 110;
            this.lbAutoAction.Text = "Auto Actions:";
            // 
            // lbDisplayItem
            // 
            this.lbDisplayItem.AutoSize = true;
            this.lbDisplayItem.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbDisplayItem.Location = new Point(17, 26);
            this.lbDisplayItem.Name = "lbDisplayItem";
            this.lbDisplayItem.Size = new Size(119, 15);
            this.lbDisplayItem.TabIndex = 109;
            this.lbDisplayItem.Text = "Display Items (1):";
            // 
            // cbDisplayIssuers
            // 
            this.cbDisplayIssuers.AutoSize = true;
            this.cbDisplayIssuers.Checked = true;
            this.cbDisplayIssuers.CheckState = CheckState.Checked;
            this.cbDisplayIssuers.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayIssuers.Location = new Point(20, 57);
            this.cbDisplayIssuers.Name = "cbDisplayIssuers";
            this.cbDisplayIssuers.Size = new Size(102, 19);
            this.cbDisplayIssuers.TabIndex = 108;
            this.cbDisplayIssuers.Text = "Display Issuer";
            this.cbDisplayIssuers.UseVisualStyleBackColor = true;
            // 
            // cbSellValCopy
            // 
            this.cbSellValCopy.AutoSize = true;
            this.cbSellValCopy.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSellValCopy.Location = new Point(20, 280);
            this.cbSellValCopy.Name = "cbSellValCopy";
            this.cbSellValCopy.Size = new Size(97, 19);
            this.cbSellValCopy.TabIndex = 107;
            this.cbSellValCopy.Text = "Sell Val Copy";
            this.cbSellValCopy.UseVisualStyleBackColor = true;
            // 
            // cbDisplayDervSize
            // 
            this.cbDisplayDervSize.AutoSize = true;
            this.cbDisplayDervSize.Checked = true;
            this.cbDisplayDervSize.CheckState = CheckState.Checked;
            this.cbDisplayDervSize.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayDervSize.Location = new Point(20, 134);
            this.cbDisplayDervSize.Name = "cbDisplayDervSize";
            this.cbDisplayDervSize.Size = new Size(121, 19);
            this.cbDisplayDervSize.TabIndex = 106;
            this.cbDisplayDervSize.Text = "Display Derv Size";
            this.cbDisplayDervSize.UseVisualStyleBackColor = true;
            // 
            // cbDisplayAS
            // 
            this.cbDisplayAS.AutoSize = true;
            this.cbDisplayAS.Checked = true;
            this.cbDisplayAS.CheckState = CheckState.Checked;
            this.cbDisplayAS.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbDisplayAS.Location = new Point(20, 108);
            this.cbDisplayAS.Name = "cbDisplayAS";
            this.cbDisplayAS.Size = new Size(84, 19);
            this.cbDisplayAS.TabIndex = 105;
            this.cbDisplayAS.Text = "Display AS";
            this.cbDisplayAS.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.White;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(162, 329);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(134, 27);
            this.btnSave.TabIndex = 102;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.pSummary);
            this.tabPage3.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(336, 817);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Summary";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // pSummary
            // 
            this.pSummary.Dock = DockStyle.Fill;
            this.pSummary.Location = new Point(3, 3);
            this.pSummary.Name = "pSummary";
            this.pSummary.Size = new Size(330, 811);
            this.pSummary.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pRecords);
            this.tabPage4.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabPage4.Location = new Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(336, 817);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Records";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pRecords
            // 
            this.pRecords.Dock = DockStyle.Fill;
            this.pRecords.Location = new Point(3, 3);
            this.pRecords.Name = "pRecords";
            this.pRecords.Size = new Size(330, 811);
            this.pRecords.TabIndex = 1;
            // 
            // pShortCutKey
            // 
            this.pShortCutKey.BackColor = Color.White;
            this.pShortCutKey.Controls.Add(this.btnErrorSound);
            this.pShortCutKey.Controls.Add(this.btnSellSound);
            this.pShortCutKey.Controls.Add(this.btnBuySound);
            this.pShortCutKey.Controls.Add(this.label23);
            this.pShortCutKey.Controls.Add(this.cbErrorSound);
            this.pShortCutKey.Controls.Add(this.cbSellSound);
            this.pShortCutKey.Controls.Add(this.cbBuySound);
            this.pShortCutKey.Controls.Add(this.label22);
            this.pShortCutKey.Controls.Add(this.label21);
            this.pShortCutKey.Controls.Add(this.btnDefault);
            this.pShortCutKey.Controls.Add(this.label20);
            this.pShortCutKey.Controls.Add(this.btnAPCap);
            this.pShortCutKey.Controls.Add(this.label19);
            this.pShortCutKey.Controls.Add(this.label14);
            this.pShortCutKey.Controls.Add(this.label13);
            this.pShortCutKey.Controls.Add(this.btnCapSpot);
            this.pShortCutKey.Controls.Add(this.btnBGColor);
            this.pShortCutKey.Controls.Add(this.btnLossColor);
            this.pShortCutKey.Controls.Add(this.btnFlatColor);
            this.pShortCutKey.Controls.Add(this.btnProfitColor);
            this.pShortCutKey.Controls.Add(this.label18);
            this.pShortCutKey.Controls.Add(this.label17);
            this.pShortCutKey.Controls.Add(this.label16);
            this.pShortCutKey.Controls.Add(this.label15);
            this.pShortCutKey.Controls.Add(this.btnTSOff);
            this.pShortCutKey.Controls.Add(this.btnTSOn);
            this.pShortCutKey.Controls.Add(this.label11);
            this.pShortCutKey.Controls.Add(this.label12);
            this.pShortCutKey.Controls.Add(this.btnValSub2);
            this.pShortCutKey.Controls.Add(this.btnValAdd2);
            this.pShortCutKey.Controls.Add(this.btnCapAsk);
            this.pShortCutKey.Controls.Add(this.label10);
            this.pShortCutKey.Controls.Add(this.btnCapBid);
            this.pShortCutKey.Controls.Add(this.label9);
            this.pShortCutKey.Controls.Add(this.btnValSub1);
            this.pShortCutKey.Controls.Add(this.label8);
            this.pShortCutKey.Controls.Add(this.btnValAdd1);
            this.pShortCutKey.Controls.Add(this.label7);
            this.pShortCutKey.Controls.Add(this.btnAPSub);
            this.pShortCutKey.Controls.Add(this.label6);
            this.pShortCutKey.Controls.Add(this.btnAPAdd);
            this.pShortCutKey.Controls.Add(this.label5);
            this.pShortCutKey.Controls.Add(this.btnTBOff);
            this.pShortCutKey.Controls.Add(this.btnTBOn);
            this.pShortCutKey.Controls.Add(this.label4);
            this.pShortCutKey.Controls.Add(this.label3);
            this.pShortCutKey.Controls.Add(this.lbCapPrice);
            this.pShortCutKey.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pShortCutKey.Location = new Point(4, 22);
            this.pShortCutKey.Name = "pShortCutKey";
            this.pShortCutKey.Padding = new Padding(3);
            this.pShortCutKey.Size = new Size(336, 817);
            this.pShortCutKey.TabIndex = 4;
            this.pShortCutKey.Text = "ShortCut Key";
            // 
            // btnErrorSound
            // 
            this.btnErrorSound.BackColor = Color.White;
            this.btnErrorSound.FlatStyle = FlatStyle.Popup;
            this.btnErrorSound.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnErrorSound.Location = new Point(175, 439);
            this.btnErrorSound.Name = "btnErrorSound";
            this.btnErrorSound.Size = new Size(33, 26);
            this.btnErrorSound.TabIndex = 191;
            this.btnErrorSound.Text = "▷";
            this.btnErrorSound.UseVisualStyleBackColor = false;
            this.btnErrorSound.Click += new System.EventHandler(this.btnErrorSound_Click);
            // 
            // btnSellSound
            // 
            this.btnSellSound.BackColor = Color.White;
            this.btnSellSound.FlatStyle = FlatStyle.Popup;
            this.btnSellSound.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSellSound.Location = new Point(175, 407);
            this.btnSellSound.Name = "btnSellSound";
            this.btnSellSound.Size = new Size(33, 26);
            this.btnSellSound.TabIndex = 190;
            this.btnSellSound.Text = "▷";
            this.btnSellSound.UseVisualStyleBackColor = false;
            this.btnSellSound.Click += new System.EventHandler(this.btnSellSound_Click);
            // 
            // btnBuySound
            // 
            this.btnBuySound.BackColor = Color.White;
            this.btnBuySound.FlatStyle = FlatStyle.Popup;
            this.btnBuySound.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBuySound.Location = new Point(175, 375);
            this.btnBuySound.Name = "btnBuySound";
            this.btnBuySound.Size = new Size(33, 26);
            this.btnBuySound.TabIndex = 189;
            this.btnBuySound.Text = "▷";
            this.btnBuySound.UseVisualStyleBackColor = false;
            this.btnBuySound.Click += new System.EventHandler(this.btnBuySound_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new Point(11, 444);
            this.label23.Name = "label23";
            this.label23.Size = new Size(76, 15);
            this.label23.TabIndex = 188;
            this.label23.Text = "Error Sound:";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cbErrorSound
            // 
            this.cbErrorSound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbErrorSound.FormattingEnabled = true;
            this.cbErrorSound.Items.AddRange(new object[] {
            "Beep",
            "Hand",
            "Asterisk",
            "Arrow",
            "Bird",
            "Down",
            "Game",
            "Money",
            "Sharp"});
            this.cbErrorSound.Location = new Point(88, 439);
            this.cbErrorSound.Name = "cbErrorSound";
            this.cbErrorSound.Size = new Size(76, 26);
            this.cbErrorSound.TabIndex = 187;
            this.cbErrorSound.SelectedIndexChanged += new System.EventHandler(this.cbErrorSound_SelectedIndexChanged);
            // 
            // cbSellSound
            // 
            this.cbSellSound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSellSound.FormattingEnabled = true;
            this.cbSellSound.Items.AddRange(new object[] {
            "Beep",
            "Hand",
            "Asterisk",
            "Arrow",
            "Bird",
            "Down",
            "Game",
            "Money",
            "Sharp"});
            this.cbSellSound.Location = new Point(88, 407);
            this.cbSellSound.Name = "cbSellSound";
            this.cbSellSound.Size = new Size(76, 26);
            this.cbSellSound.TabIndex = 186;
            this.cbSellSound.SelectedIndexChanged += new System.EventHandler(this.cbSellSound_SelectedIndexChanged);
            // 
            // cbBuySound
            // 
            this.cbBuySound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBuySound.FormattingEnabled = true;
            this.cbBuySound.Items.AddRange(new object[] {
            "Beep",
            "Hand",
            "Asterisk",
            "Arrow",
            "Bird",
            "Down",
            "Game",
            "Money",
            "Sharp"});
            this.cbBuySound.Location = new Point(89, 375);
            this.cbBuySound.Name = "cbBuySound";
            this.cbBuySound.Size = new Size(76, 26);
            this.cbBuySound.TabIndex = 185;
            this.cbBuySound.SelectedIndexChanged += new System.EventHandler(this.cbBuySound_SelectedIndexChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(12, 412);
            this.label22.Name = "label22";
            this.label22.Size = new Size(70, 15);
            this.label22.TabIndex = 184;
            this.label22.Text = "Sell Sound:";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(13, 380);
            this.label21.Name = "label21";
            this.label21.Size = new Size(69, 15);
            this.label21.TabIndex = 183;
            this.label21.Text = "Buy Sound:";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = Color.White;
            this.btnDefault.FlatStyle = FlatStyle.Popup;
            this.btnDefault.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDefault.Location = new Point(247, 335);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(77, 30);
            this.btnDefault.TabIndex = 182;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = false;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(185, 155);
            this.label20.Name = "label20";
            this.label20.Size = new Size(47, 15);
            this.label20.TabIndex = 181;
            this.label20.Text = "AP Cap";
            // 
            // btnAPCap
            // 
            this.btnAPCap.BackColor = Color.White;
            this.btnAPCap.FlatStyle = FlatStyle.Popup;
            this.btnAPCap.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAPCap.Location = new Point(247, 151);
            this.btnAPCap.Name = "btnAPCap";
            this.btnAPCap.Size = new Size(77, 22);
            this.btnAPCap.TabIndex = 180;
            this.btnAPCap.Text = "C";
            this.btnAPCap.UseVisualStyleBackColor = false;
            this.btnAPCap.Click += new System.EventHandler(this.btnAPCap_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(12, 343);
            this.label19.Name = "label19";
            this.label19.Size = new Size(197, 15);
            this.label19.TabIndex = 179;
            this.label19.Text = "* 'X' = Disabled Short Cut Key";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(12, 228);
            this.label14.Name = "label14";
            this.label14.Size = new Size(63, 15);
            this.label14.TabIndex = 178;
            this.label14.Text = "Value - (2)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(12, 190);
            this.label13.Name = "label13";
            this.label13.Size = new Size(66, 15);
            this.label13.TabIndex = 177;
            this.label13.Text = "Value + (2)";
            // 
            // btnCapSpot
            // 
            this.btnCapSpot.BackColor = Color.White;
            this.btnCapSpot.FlatStyle = FlatStyle.Popup;
            this.btnCapSpot.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCapSpot.Location = new Point(89, 15);
            this.btnCapSpot.Name = "btnCapSpot";
            this.btnCapSpot.Size = new Size(77, 22);
            this.btnCapSpot.TabIndex = 176;
            this.btnCapSpot.Text = "P";
            this.btnCapSpot.UseVisualStyleBackColor = false;
            this.btnCapSpot.Click += new System.EventHandler(this.btnCapSpot_Click);
            // 
            // btnBGColor
            // 
            this.btnBGColor.BackColor = Color.White;
            this.btnBGColor.FlatStyle = FlatStyle.Popup;
            this.btnBGColor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBGColor.Location = new Point(247, 298);
            this.btnBGColor.Name = "btnBGColor";
            this.btnBGColor.Size = new Size(77, 22);
            this.btnBGColor.TabIndex = 173;
            this.btnBGColor.UseVisualStyleBackColor = false;
            this.btnBGColor.Click += new System.EventHandler(this.btnBGColor_Click);
            // 
            // btnLossColor
            // 
            this.btnLossColor.BackColor = Color.Pink;
            this.btnLossColor.FlatStyle = FlatStyle.Popup;
            this.btnLossColor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnLossColor.Location = new Point(247, 264);
            this.btnLossColor.Name = "btnLossColor";
            this.btnLossColor.Size = new Size(77, 22);
            this.btnLossColor.TabIndex = 172;
            this.btnLossColor.UseVisualStyleBackColor = false;
            this.btnLossColor.Click += new System.EventHandler(this.btnLossColor_Click);
            // 
            // btnFlatColor
            // 
            this.btnFlatColor.BackColor = Color.Yellow;
            this.btnFlatColor.FlatStyle = FlatStyle.Popup;
            this.btnFlatColor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFlatColor.Location = new Point(89, 298);
            this.btnFlatColor.Name = "btnFlatColor";
            this.btnFlatColor.Size = new Size(77, 22);
            this.btnFlatColor.TabIndex = 171;
            this.btnFlatColor.UseVisualStyleBackColor = false;
            this.btnFlatColor.Click += new System.EventHandler(this.btnFlatColor_Click);
            // 
            // btnProfitColor
            // 
            this.btnProfitColor.BackColor = Color.PaleGreen;
            this.btnProfitColor.FlatStyle = FlatStyle.Popup;
            this.btnProfitColor.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnProfitColor.Location = new Point(89, 265);
            this.btnProfitColor.Name = "btnProfitColor";
            this.btnProfitColor.Size = new Size(77, 22);
            this.btnProfitColor.TabIndex = 170;
            this.btnProfitColor.UseVisualStyleBackColor = false;
            this.btnProfitColor.Click += new System.EventHandler(this.btnProfitColor_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(172, 298);
            this.label18.Name = "label18";
            this.label18.Size = new Size(59, 15);
            this.label18.TabIndex = 169;
            this.label18.Text = "BG Color:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(173, 268);
            this.label17.Name = "label17";
            this.label17.Size = new Size(68, 15);
            this.label17.TabIndex = 168;
            this.label17.Text = "Loss Color:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(13, 301);
            this.label16.Name = "label16";
            this.label16.Size = new Size(62, 15);
            this.label16.TabIndex = 167;
            this.label16.Text = "Flat Color:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(13, 268);
            this.label15.Name = "label15";
            this.label15.Size = new Size(70, 15);
            this.label15.TabIndex = 166;
            this.label15.Text = "Profit Color:";
            // 
            // btnTSOff
            // 
            this.btnTSOff.BackColor = Color.White;
            this.btnTSOff.FlatStyle = FlatStyle.Popup;
            this.btnTSOff.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTSOff.Location = new Point(247, 117);
            this.btnTSOff.Name = "btnTSOff";
            this.btnTSOff.Size = new Size(77, 22);
            this.btnTSOff.TabIndex = 161;
            this.btnTSOff.Text = "R";
            this.btnTSOff.UseVisualStyleBackColor = false;
            this.btnTSOff.Click += new System.EventHandler(this.btnTSOff_Click);
            // 
            // btnTSOn
            // 
            this.btnTSOn.BackColor = Color.White;
            this.btnTSOn.FlatStyle = FlatStyle.Popup;
            this.btnTSOn.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTSOn.Location = new Point(247, 83);
            this.btnTSOn.Name = "btnTSOn";
            this.btnTSOn.Size = new Size(77, 22);
            this.btnTSOn.TabIndex = 160;
            this.btnTSOn.Text = "E";
            this.btnTSOn.UseVisualStyleBackColor = false;
            this.btnTSOn.Click += new System.EventHandler(this.btnTSOn_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(185, 120);
            this.label11.Name = "label11";
            this.label11.Size = new Size(40, 15);
            this.label11.TabIndex = 159;
            this.label11.Text = "TS Off";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(183, 88);
            this.label12.Name = "label12";
            this.label12.Size = new Size(41, 15);
            this.label12.TabIndex = 158;
            this.label12.Text = "TS On";
            // 
            // btnValSub2
            // 
            this.btnValSub2.BackColor = Color.White;
            this.btnValSub2.FlatStyle = FlatStyle.Popup;
            this.btnValSub2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnValSub2.Location = new Point(89, 224);
            this.btnValSub2.Name = "btnValSub2";
            this.btnValSub2.Size = new Size(77, 22);
            this.btnValSub2.TabIndex = 157;
            this.btnValSub2.Text = "-";
            this.btnValSub2.UseVisualStyleBackColor = false;
            this.btnValSub2.Click += new System.EventHandler(this.btnValSub2_Click);
            // 
            // btnValAdd2
            // 
            this.btnValAdd2.BackColor = Color.White;
            this.btnValAdd2.FlatStyle = FlatStyle.Popup;
            this.btnValAdd2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnValAdd2.Location = new Point(89, 186);
            this.btnValAdd2.Name = "btnValAdd2";
            this.btnValAdd2.Size = new Size(77, 22);
            this.btnValAdd2.TabIndex = 156;
            this.btnValAdd2.Text = "+";
            this.btnValAdd2.UseVisualStyleBackColor = false;
            this.btnValAdd2.Click += new System.EventHandler(this.btnValAdd2_Click);
            // 
            // btnCapAsk
            // 
            this.btnCapAsk.BackColor = Color.White;
            this.btnCapAsk.FlatStyle = FlatStyle.Popup;
            this.btnCapAsk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCapAsk.Location = new Point(89, 83);
            this.btnCapAsk.Name = "btnCapAsk";
            this.btnCapAsk.Size = new Size(77, 22);
            this.btnCapAsk.TabIndex = 155;
            this.btnCapAsk.Text = "O";
            this.btnCapAsk.UseVisualStyleBackColor = false;
            this.btnCapAsk.Click += new System.EventHandler(this.btnCapAsk_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(13, 85);
            this.label10.Name = "label10";
            this.label10.Size = new Size(51, 15);
            this.label10.TabIndex = 154;
            this.label10.Text = "Cap Ask";
            // 
            // btnCapBid
            // 
            this.btnCapBid.BackColor = Color.White;
            this.btnCapBid.FlatStyle = FlatStyle.Popup;
            this.btnCapBid.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCapBid.Location = new Point(89, 48);
            this.btnCapBid.Name = "btnCapBid";
            this.btnCapBid.Size = new Size(77, 22);
            this.btnCapBid.TabIndex = 153;
            this.btnCapBid.Text = "I";
            this.btnCapBid.UseVisualStyleBackColor = false;
            this.btnCapBid.Click += new System.EventHandler(this.btnCapBid_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(12, 51);
            this.label9.Name = "label9";
            this.label9.Size = new Size(50, 15);
            this.label9.TabIndex = 152;
            this.label9.Text = "Cap Bid";
            // 
            // btnValSub1
            // 
            this.btnValSub1.BackColor = Color.White;
            this.btnValSub1.FlatStyle = FlatStyle.Popup;
            this.btnValSub1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnValSub1.Location = new Point(89, 151);
            this.btnValSub1.Name = "btnValSub1";
            this.btnValSub1.Size = new Size(77, 22);
            this.btnValSub1.TabIndex = 151;
            this.btnValSub1.Text = "-";
            this.btnValSub1.UseVisualStyleBackColor = false;
            this.btnValSub1.Click += new System.EventHandler(this.btnValSub1_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(13, 155);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 15);
            this.label8.TabIndex = 150;
            this.label8.Text = "Value - (1)";
            // 
            // btnValAdd1
            // 
            this.btnValAdd1.BackColor = Color.White;
            this.btnValAdd1.FlatStyle = FlatStyle.Popup;
            this.btnValAdd1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnValAdd1.Location = new Point(89, 117);
            this.btnValAdd1.Name = "btnValAdd1";
            this.btnValAdd1.Size = new Size(77, 22);
            this.btnValAdd1.TabIndex = 149;
            this.btnValAdd1.Text = "+";
            this.btnValAdd1.UseVisualStyleBackColor = false;
            this.btnValAdd1.Click += new System.EventHandler(this.btnValAdd1_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(13, 120);
            this.label7.Name = "label7";
            this.label7.Size = new Size(66, 15);
            this.label7.TabIndex = 148;
            this.label7.Text = "Value + (1)";
            // 
            // btnAPSub
            // 
            this.btnAPSub.BackColor = Color.White;
            this.btnAPSub.FlatStyle = FlatStyle.Popup;
            this.btnAPSub.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAPSub.Location = new Point(247, 224);
            this.btnAPSub.Name = "btnAPSub";
            this.btnAPSub.Size = new Size(77, 22);
            this.btnAPSub.TabIndex = 147;
            this.btnAPSub.Text = "V";
            this.btnAPSub.UseVisualStyleBackColor = false;
            this.btnAPSub.Click += new System.EventHandler(this.btnAPSub_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(185, 227);
            this.label6.Name = "label6";
            this.label6.Size = new Size(26, 15);
            this.label6.TabIndex = 146;
            this.label6.Text = "AP-";
            // 
            // btnAPAdd
            // 
            this.btnAPAdd.BackColor = Color.White;
            this.btnAPAdd.FlatStyle = FlatStyle.Popup;
            this.btnAPAdd.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnAPAdd.Location = new Point(247, 186);
            this.btnAPAdd.Name = "btnAPAdd";
            this.btnAPAdd.Size = new Size(77, 22);
            this.btnAPAdd.TabIndex = 145;
            this.btnAPAdd.Text = "B";
            this.btnAPAdd.UseVisualStyleBackColor = false;
            this.btnAPAdd.Click += new System.EventHandler(this.btnAPAdd_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(185, 190);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 15);
            this.label5.TabIndex = 144;
            this.label5.Text = "AP+";
            // 
            // btnTBOff
            // 
            this.btnTBOff.BackColor = Color.White;
            this.btnTBOff.FlatStyle = FlatStyle.Popup;
            this.btnTBOff.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTBOff.Location = new Point(247, 48);
            this.btnTBOff.Name = "btnTBOff";
            this.btnTBOff.Size = new Size(77, 22);
            this.btnTBOff.TabIndex = 143;
            this.btnTBOff.Text = "W";
            this.btnTBOff.UseVisualStyleBackColor = false;
            this.btnTBOff.Click += new System.EventHandler(this.btnTBOff_Click);
            // 
            // btnTBOn
            // 
            this.btnTBOn.BackColor = Color.White;
            this.btnTBOn.FlatStyle = FlatStyle.Popup;
            this.btnTBOn.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTBOn.Location = new Point(247, 15);
            this.btnTBOn.Name = "btnTBOn";
            this.btnTBOn.Size = new Size(77, 22);
            this.btnTBOn.TabIndex = 142;
            this.btnTBOn.Text = "Q";
            this.btnTBOn.UseVisualStyleBackColor = false;
            this.btnTBOn.Click += new System.EventHandler(this.btnTBOn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(183, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(40, 15);
            this.label4.TabIndex = 140;
            this.label4.Text = "TB Off";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(183, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 15);
            this.label3.TabIndex = 139;
            this.label3.Text = "TB On";
            // 
            // lbCapPrice
            // 
            this.lbCapPrice.AutoSize = true;
            this.lbCapPrice.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbCapPrice.Location = new Point(13, 18);
            this.lbCapPrice.Name = "lbCapPrice";
            this.lbCapPrice.Size = new Size(45, 15);
            this.lbCapPrice.TabIndex = 138;
            this.lbCapPrice.Text = "Cap All";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1518, 847);
            this.Controls.Add(this.S1);
            this.Name = "MainForm";
            this.Text = "RenviLin V16.0.0 N3";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.S1.Panel1.ResumeLayout(false);
            this.S1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.S1)).EndInit();
            this.S1.ResumeLayout(false);
            this.S2.Panel1.ResumeLayout(false);
            this.S2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.S2)).EndInit();
            this.S2.ResumeLayout(false);
            this.tbControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.S3.Panel1.ResumeLayout(false);
            this.S3.Panel1.PerformLayout();
            this.S3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.S3)).EndInit();
            this.S3.ResumeLayout(false);
            this.S4.Panel1.ResumeLayout(false);
            this.S4.Panel1.PerformLayout();
            this.S4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.S4)).EndInit();
            this.S4.ResumeLayout(false);
            this.PLogin.ResumeLayout(false);
            this.PLogin.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pShortCutKey.ResumeLayout(false);
            this.pShortCutKey.PerformLayout();
            this.ResumeLayout(false);

        }

        private SplitContainer S1;
        private SplitContainer S2;
        private TabControl tbControl;
        private TabPage tabPage1;
        private SplitContainer S3;
        private SplitContainer S4;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage pShortCutKey;
        private Label lbDailyLossLimit;
        private Label lbPP;
        private Label lbTime;
        private Label lbTotalTo;
        private Label lbFloating;
        private Label lbTotalPnL;
        private Button btnChangePWD;
        private Label lbStockFilter;
        private ComboBox cbUFilter;
        private Label lbTradeVol;
        private Button btnRemove;
        private Button btnAdd;
        private TextBox tbSymbol;
        private Label lbSymbol;
        private RadioButton rbBoth;
        private RadioButton rbVolume;
        private RadioButton rbRatio;
        private CheckBox cbDisplayExtraInfo;
        private CheckBox cbClickALS;
        private CheckBox cbByPass24;
        private CheckBox cbDisplayRowInfo;
        private CheckBox cbAlternatingColor;
        private Label label2;
        public TextBox tbTemplate;
        private ComboBox cbFontStyle;
        private Label lbFontSize;
        private CheckBox cbDisplayPts;
        private CheckBox cbDisplayCost;
        private CheckBox cbDisplayPnL;
        public TextBox tbMaxVol;
        private Label label1;
        private Label lbTradingParamters;
        private CheckBox cbDisplayCurU;
        private Label lbAutoAction;
        private Label lbDisplayItem;
        private CheckBox cbDisplayIssuers;
        private CheckBox cbSellValCopy;
        private CheckBox cbDisplayDervSize;
        private CheckBox cbDisplayAS;
        private Button btnSave;
        private Label label15;
        private Button btnTSOff;
        private Button btnTSOn;
        private Label label11;
        private Label label12;
        private Button btnValSub2;
        private Button btnValAdd2;
        private Button btnCapAsk;
        private Label label10;
        private Button btnCapBid;
        private Label label9;
        private Button btnValSub1;
        private Label label8;
        private Button btnValAdd1;
        private Label label7;
        private Button btnAPSub;
        private Label label6;
        private Button btnAPAdd;
        private Label label5;
        private Button btnTBOff;
        private Button btnTBOn;
        private Label label4;
        private Label label3;
        private Label lbCapPrice;
        private Label label17;
        private Label label16;
        private Label label18;
        private Button btnBGColor;
        private Button btnLossColor;
        private Button btnFlatColor;
        private Button btnProfitColor;
        private Panel pCall;
        private Panel pPut;
        private Panel pInfo;
        private Panel pSummary;
        private Panel pRecords;
        private Button btnCapSpot;
        private Label label14;
        private Label label13;
        private Label label19;
        private Label label20;
        private Button btnAPCap;
        private Button btnDefault;
        private CheckBox cbResetAP;
        private Label label23;
        private ComboBox cbErrorSound;
        private ComboBox cbSellSound;
        private ComboBox cbBuySound;
        private Label label22;
        private Label label21;
        private Button btnErrorSound;
        private Button btnSellSound;
        private Button btnBuySound;
        private ComboBox cbSortMode;
        private Label label24;
        private CheckBox cbTinySize;
        private CheckBox cbRedLight;
        private ComboBox cbAddMode;
        private Label label25;
        private CheckBox cbHighBSCol;
        private CheckBox cbKeyUnLock;
        private Label lbMaxOrderAmount;
        private RadioButton rbFAK;
        private RadioButton rbFOK;
        private Label label27;
        private Button btnCloseAllLight;
        private TextBox tbTradeVol;
        private Button btnTradeVol;
        private Button btnCloseSellLight;
        private Button btnCloseBuyLight;
        private Label lbMaxTriggerOn;
        private Label lbTotalPts;
        private CheckBox cbTradeVolForAll;
        private Button btnExportTrades;
        private Panel PLogin;
        private ComboBox cbSites;
        private Label label26;
        private Button btnLogout;
        private Button btnLogon;
        private CheckBox cbShowPassword;
        private ComboBox cbTemplate;
        private TextBox tbPWD;
        private TextBox tbLoginID;
        private Label lbPassword;
        private Label lbLoginID;
        private Label lbTemplate;
        public static TabControl TControl;
    }
}
