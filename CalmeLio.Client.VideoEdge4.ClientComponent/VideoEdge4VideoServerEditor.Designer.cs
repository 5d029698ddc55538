namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    using System;
    partial class VideoEdge4VideoServerEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEdge4VideoServerEditor));
            this.openConfigBtn = new System.Windows.Forms.Button();
            this.tabPageAlarm = new System.Windows.Forms.TabPage();
            this.importCameraBtn1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).BeginInit();
            this.generalTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).BeginInit();
            this.videoServerTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // alarmPortLbl
            // 
            resources.ApplyResources(this.alarmPortLbl, "alarmPortLbl");
            this.videoServerErrorProvider.SetError(this.alarmPortLbl, resources.GetString("alarmPortLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.alarmPortLbl, resources.GetString("alarmPortLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.alarmPortLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("alarmPortLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.alarmPortLbl, resources.GetString("alarmPortLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.alarmPortLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("alarmPortLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.alarmPortLbl, ((int)(resources.GetObject("alarmPortLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortLbl, ((bool)(resources.GetObject("alarmPortLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.alarmPortLbl, resources.GetString("alarmPortLbl.ToolTip"));
            // 
            // remotePortLbl
            // 
            resources.ApplyResources(this.remotePortLbl, "remotePortLbl");
            this.videoServerErrorProvider.SetError(this.remotePortLbl, resources.GetString("remotePortLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.remotePortLbl, resources.GetString("remotePortLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.remotePortLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("remotePortLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.remotePortLbl, resources.GetString("remotePortLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.remotePortLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("remotePortLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.remotePortLbl, ((int)(resources.GetObject("remotePortLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.remotePortLbl, ((bool)(resources.GetObject("remotePortLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.remotePortLbl, resources.GetString("remotePortLbl.ToolTip"));
            // 
            // livePortLbl
            // 
            resources.ApplyResources(this.livePortLbl, "livePortLbl");
            this.videoServerErrorProvider.SetError(this.livePortLbl, resources.GetString("livePortLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.livePortLbl, resources.GetString("livePortLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.livePortLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("livePortLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.livePortLbl, resources.GetString("livePortLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.livePortLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("livePortLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.livePortLbl, ((int)(resources.GetObject("livePortLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.livePortLbl, ((bool)(resources.GetObject("livePortLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.livePortLbl, resources.GetString("livePortLbl.ToolTip"));
            // 
            // ipAddressLbl
            // 
            resources.ApplyResources(this.ipAddressLbl, "ipAddressLbl");
            this.videoServerErrorProvider.SetError(this.ipAddressLbl, resources.GetString("ipAddressLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.ipAddressLbl, resources.GetString("ipAddressLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.ipAddressLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ipAddressLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.ipAddressLbl, resources.GetString("ipAddressLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.ipAddressLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ipAddressLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.ipAddressLbl, ((int)(resources.GetObject("ipAddressLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.ipAddressLbl, ((bool)(resources.GetObject("ipAddressLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.ipAddressLbl, resources.GetString("ipAddressLbl.ToolTip"));
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.videoServerErrorProvider.SetError(this.leftToolStripPanel, resources.GetString("leftToolStripPanel.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.leftToolStripPanel, resources.GetString("leftToolStripPanel.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.leftToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("leftToolStripPanel.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.leftToolStripPanel, resources.GetString("leftToolStripPanel.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.leftToolStripPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("leftToolStripPanel.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.leftToolStripPanel, ((int)(resources.GetObject("leftToolStripPanel.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.leftToolStripPanel, resources.GetString("leftToolStripPanel.ToolTip"));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.videoServerErrorProvider.SetError(this.rightToolStripPanel, resources.GetString("rightToolStripPanel.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.rightToolStripPanel, resources.GetString("rightToolStripPanel.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.rightToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("rightToolStripPanel.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.rightToolStripPanel, resources.GetString("rightToolStripPanel.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.rightToolStripPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rightToolStripPanel.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.rightToolStripPanel, ((int)(resources.GetObject("rightToolStripPanel.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.rightToolStripPanel, resources.GetString("rightToolStripPanel.ToolTip"));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.videoServerErrorProvider.SetError(this.bottomToolStripPanel, resources.GetString("bottomToolStripPanel.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.bottomToolStripPanel, resources.GetString("bottomToolStripPanel.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.bottomToolStripPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("bottomToolStripPanel.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.bottomToolStripPanel, resources.GetString("bottomToolStripPanel.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.bottomToolStripPanel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bottomToolStripPanel.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.bottomToolStripPanel, ((int)(resources.GetObject("bottomToolStripPanel.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.bottomToolStripPanel, resources.GetString("bottomToolStripPanel.ToolTip"));
            // 
            // videoServerErrorProvider
            // 
            resources.ApplyResources(this.videoServerErrorProvider, "videoServerErrorProvider");
            // 
            // videoServerHelpProvider
            // 
            resources.ApplyResources(this.videoServerHelpProvider, "videoServerHelpProvider");
            // 
            // generalTabPage
            // 
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.Add(this.importCameraBtn1);
            this.videoServerErrorProvider.SetError(this.generalTabPage, resources.GetString("generalTabPage.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.generalTabPage, resources.GetString("generalTabPage.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.generalTabPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("generalTabPage.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.generalTabPage, resources.GetString("generalTabPage.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.generalTabPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("generalTabPage.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.generalTabPage, ((int)(resources.GetObject("generalTabPage.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.generalTabPage, ((bool)(resources.GetObject("generalTabPage.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.generalTabPage, resources.GetString("generalTabPage.ToolTip"));
            this.generalTabPage.Controls.SetChildIndex(this.importCameraBtn, 0);
            this.generalTabPage.Controls.SetChildIndex(this.importCameraBtn1, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBox2, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBox4, 0);
            this.generalTabPage.Controls.SetChildIndex(this.onlineCheckBox, 0);
            this.generalTabPage.Controls.SetChildIndex(this.groupBox1, 0);
            this.generalTabPage.Controls.SetChildIndex(this.connectServerBtn, 0);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.videoServerErrorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label3, resources.GetString("label3.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label3, resources.GetString("label3.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.videoServerErrorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label2, resources.GetString("label2.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label2, resources.GetString("label2.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.videoServerErrorProvider.SetError(this.label6, resources.GetString("label6.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label6, resources.GetString("label6.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label6.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label6, resources.GetString("label6.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.videoServerErrorProvider.SetError(this.label5, resources.GetString("label5.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label5, resources.GetString("label5.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label5, resources.GetString("label5.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.videoServerErrorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label4, resources.GetString("label4.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label4, resources.GetString("label4.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // importCameraBtn
            // 
            resources.ApplyResources(this.importCameraBtn, "importCameraBtn");
            this.videoServerErrorProvider.SetError(this.importCameraBtn, resources.GetString("importCameraBtn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.importCameraBtn, resources.GetString("importCameraBtn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.importCameraBtn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("importCameraBtn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.importCameraBtn, resources.GetString("importCameraBtn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.importCameraBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("importCameraBtn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.importCameraBtn, ((int)(resources.GetObject("importCameraBtn.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.importCameraBtn, ((bool)(resources.GetObject("importCameraBtn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.importCameraBtn, resources.GetString("importCameraBtn.ToolTip"));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.openConfigBtn);
            this.videoServerErrorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.groupBox2, resources.GetString("groupBox2.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.groupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox2.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.groupBox2, resources.GetString("groupBox2.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            this.groupBox2.Controls.SetChildIndex(this.openConfigBtn, 0);
            this.groupBox2.Controls.SetChildIndex(this.alarmPortNUpdn, 0);
            this.groupBox2.Controls.SetChildIndex(this.livePortNUpdn, 0);
            this.groupBox2.Controls.SetChildIndex(this.alarmPortLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.remotePortLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.livePortLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.domainLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.userNameLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.IPAddress, 0);
            this.groupBox2.Controls.SetChildIndex(this.passwordLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.domainTxtBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.remotePortNUpdn, 0);
            this.groupBox2.Controls.SetChildIndex(this.userNameTxtBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.passwordTxtBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.ipAddressLbl, 0);
            this.groupBox2.Controls.SetChildIndex(this.reenterPasswordTextBox, 0);
            this.groupBox2.Controls.SetChildIndex(this.label10, 0);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.videoServerErrorProvider.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.groupBox4, resources.GetString("groupBox4.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.groupBox4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox4.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.groupBox4, resources.GetString("groupBox4.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.groupBox4, ((bool)(resources.GetObject("groupBox4.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // videoServerBindingSource
            // 
            this.videoServerBindingSource.DataSource = typeof(CalmeLio.Common.VideoEdge4.Objects.VideoEdge4VideoServer);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.videoServerErrorProvider.SetError(this.label7, resources.GetString("label7.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label7, resources.GetString("label7.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label7, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label7.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label7, resources.GetString("label7.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // IPAddress
            // 
            resources.ApplyResources(this.IPAddress, "IPAddress");
            this.videoServerErrorProvider.SetError(this.IPAddress, resources.GetString("IPAddress.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.IPAddress, resources.GetString("IPAddress.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.IPAddress, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("IPAddress.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.IPAddress, resources.GetString("IPAddress.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.IPAddress, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("IPAddress.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.IPAddress, ((int)(resources.GetObject("IPAddress.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.IPAddress, ((bool)(resources.GetObject("IPAddress.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.IPAddress, resources.GetString("IPAddress.ToolTip"));
            // 
            // pollPeriodNumUpDn
            // 
            resources.ApplyResources(this.pollPeriodNumUpDn, "pollPeriodNumUpDn");
            this.videoServerErrorProvider.SetError(this.pollPeriodNumUpDn, resources.GetString("pollPeriodNumUpDn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.pollPeriodNumUpDn, resources.GetString("pollPeriodNumUpDn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.pollPeriodNumUpDn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pollPeriodNumUpDn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.pollPeriodNumUpDn, resources.GetString("pollPeriodNumUpDn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.pollPeriodNumUpDn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pollPeriodNumUpDn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.pollPeriodNumUpDn, ((int)(resources.GetObject("pollPeriodNumUpDn.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.pollPeriodNumUpDn, ((bool)(resources.GetObject("pollPeriodNumUpDn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.pollPeriodNumUpDn, resources.GetString("pollPeriodNumUpDn.ToolTip"));
            // 
            // adjustFrameRateChkBox
            // 
            resources.ApplyResources(this.adjustFrameRateChkBox, "adjustFrameRateChkBox");
            this.videoServerErrorProvider.SetError(this.adjustFrameRateChkBox, resources.GetString("adjustFrameRateChkBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.adjustFrameRateChkBox, resources.GetString("adjustFrameRateChkBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.adjustFrameRateChkBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("adjustFrameRateChkBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.adjustFrameRateChkBox, resources.GetString("adjustFrameRateChkBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.adjustFrameRateChkBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("adjustFrameRateChkBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.adjustFrameRateChkBox, ((int)(resources.GetObject("adjustFrameRateChkBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.adjustFrameRateChkBox, ((bool)(resources.GetObject("adjustFrameRateChkBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.adjustFrameRateChkBox, resources.GetString("adjustFrameRateChkBox.ToolTip"));
            // 
            // commFailDelayNumUpDn
            // 
            resources.ApplyResources(this.commFailDelayNumUpDn, "commFailDelayNumUpDn");
            this.videoServerErrorProvider.SetError(this.commFailDelayNumUpDn, resources.GetString("commFailDelayNumUpDn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.commFailDelayNumUpDn, resources.GetString("commFailDelayNumUpDn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.commFailDelayNumUpDn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("commFailDelayNumUpDn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.commFailDelayNumUpDn, resources.GetString("commFailDelayNumUpDn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.commFailDelayNumUpDn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("commFailDelayNumUpDn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.commFailDelayNumUpDn, ((int)(resources.GetObject("commFailDelayNumUpDn.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.commFailDelayNumUpDn, ((bool)(resources.GetObject("commFailDelayNumUpDn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.commFailDelayNumUpDn, resources.GetString("commFailDelayNumUpDn.ToolTip"));
            // 
            // remotePortNUpdn
            // 
            resources.ApplyResources(this.remotePortNUpdn, "remotePortNUpdn");
            this.videoServerErrorProvider.SetError(this.remotePortNUpdn, resources.GetString("remotePortNUpdn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.remotePortNUpdn, resources.GetString("remotePortNUpdn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.remotePortNUpdn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("remotePortNUpdn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.remotePortNUpdn, resources.GetString("remotePortNUpdn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.remotePortNUpdn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("remotePortNUpdn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.remotePortNUpdn, ((int)(resources.GetObject("remotePortNUpdn.IconPadding"))));
            this.remotePortNUpdn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.videoServerHelpProvider.SetShowHelp(this.remotePortNUpdn, ((bool)(resources.GetObject("remotePortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.remotePortNUpdn, resources.GetString("remotePortNUpdn.ToolTip"));
            this.remotePortNUpdn.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // livePortNUpdn
            // 
            resources.ApplyResources(this.livePortNUpdn, "livePortNUpdn");
            this.videoServerErrorProvider.SetError(this.livePortNUpdn, resources.GetString("livePortNUpdn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.livePortNUpdn, resources.GetString("livePortNUpdn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.livePortNUpdn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("livePortNUpdn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.livePortNUpdn, resources.GetString("livePortNUpdn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.livePortNUpdn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("livePortNUpdn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.livePortNUpdn, ((int)(resources.GetObject("livePortNUpdn.IconPadding"))));
            this.livePortNUpdn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.videoServerHelpProvider.SetShowHelp(this.livePortNUpdn, ((bool)(resources.GetObject("livePortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.livePortNUpdn, resources.GetString("livePortNUpdn.ToolTip"));
            this.livePortNUpdn.Value = new decimal(new int[] {
            554,
            0,
            0,
            0});
            // 
            // alarmPortNUpdn
            // 
            resources.ApplyResources(this.alarmPortNUpdn, "alarmPortNUpdn");
            this.videoServerErrorProvider.SetError(this.alarmPortNUpdn, resources.GetString("alarmPortNUpdn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.alarmPortNUpdn, resources.GetString("alarmPortNUpdn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.alarmPortNUpdn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("alarmPortNUpdn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.alarmPortNUpdn, resources.GetString("alarmPortNUpdn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.alarmPortNUpdn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("alarmPortNUpdn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.alarmPortNUpdn, ((int)(resources.GetObject("alarmPortNUpdn.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.alarmPortNUpdn, ((bool)(resources.GetObject("alarmPortNUpdn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.alarmPortNUpdn, resources.GetString("alarmPortNUpdn.ToolTip"));
            // 
            // onlineCheckBox
            // 
            resources.ApplyResources(this.onlineCheckBox, "onlineCheckBox");
            this.onlineCheckBox.Checked = true;
            this.onlineCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.videoServerErrorProvider.SetError(this.onlineCheckBox, resources.GetString("onlineCheckBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.onlineCheckBox, resources.GetString("onlineCheckBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.onlineCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("onlineCheckBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.onlineCheckBox, resources.GetString("onlineCheckBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.onlineCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("onlineCheckBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.onlineCheckBox, ((int)(resources.GetObject("onlineCheckBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.onlineCheckBox, ((bool)(resources.GetObject("onlineCheckBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.onlineCheckBox, resources.GetString("onlineCheckBox.ToolTip"));
            // 
            // passwordTxtBox
            // 
            resources.ApplyResources(this.passwordTxtBox, "passwordTxtBox");
            this.videoServerErrorProvider.SetError(this.passwordTxtBox, resources.GetString("passwordTxtBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.passwordTxtBox, resources.GetString("passwordTxtBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.passwordTxtBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("passwordTxtBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.passwordTxtBox, resources.GetString("passwordTxtBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.passwordTxtBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("passwordTxtBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.passwordTxtBox, ((int)(resources.GetObject("passwordTxtBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.passwordTxtBox, ((bool)(resources.GetObject("passwordTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.passwordTxtBox, resources.GetString("passwordTxtBox.ToolTip"));
            // 
            // userNameTxtBox
            // 
            resources.ApplyResources(this.userNameTxtBox, "userNameTxtBox");
            this.videoServerErrorProvider.SetError(this.userNameTxtBox, resources.GetString("userNameTxtBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.userNameTxtBox, resources.GetString("userNameTxtBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.userNameTxtBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("userNameTxtBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.userNameTxtBox, resources.GetString("userNameTxtBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.userNameTxtBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("userNameTxtBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.userNameTxtBox, ((int)(resources.GetObject("userNameTxtBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.userNameTxtBox, ((bool)(resources.GetObject("userNameTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.userNameTxtBox, resources.GetString("userNameTxtBox.ToolTip"));
            // 
            // domainTxtBox
            // 
            resources.ApplyResources(this.domainTxtBox, "domainTxtBox");
            this.videoServerErrorProvider.SetError(this.domainTxtBox, resources.GetString("domainTxtBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.domainTxtBox, resources.GetString("domainTxtBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.domainTxtBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("domainTxtBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.domainTxtBox, resources.GetString("domainTxtBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.domainTxtBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("domainTxtBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.domainTxtBox, ((int)(resources.GetObject("domainTxtBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.domainTxtBox, ((bool)(resources.GetObject("domainTxtBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.domainTxtBox, resources.GetString("domainTxtBox.ToolTip"));
            // 
            // passwordLbl
            // 
            resources.ApplyResources(this.passwordLbl, "passwordLbl");
            this.videoServerErrorProvider.SetError(this.passwordLbl, resources.GetString("passwordLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.passwordLbl, resources.GetString("passwordLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.passwordLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("passwordLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.passwordLbl, resources.GetString("passwordLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.passwordLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("passwordLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.passwordLbl, ((int)(resources.GetObject("passwordLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.passwordLbl, ((bool)(resources.GetObject("passwordLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.passwordLbl, resources.GetString("passwordLbl.ToolTip"));
            // 
            // userNameLbl
            // 
            resources.ApplyResources(this.userNameLbl, "userNameLbl");
            this.videoServerErrorProvider.SetError(this.userNameLbl, resources.GetString("userNameLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.userNameLbl, resources.GetString("userNameLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.userNameLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("userNameLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.userNameLbl, resources.GetString("userNameLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.userNameLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("userNameLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.userNameLbl, ((int)(resources.GetObject("userNameLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.userNameLbl, ((bool)(resources.GetObject("userNameLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.userNameLbl, resources.GetString("userNameLbl.ToolTip"));
            // 
            // domainLbl
            // 
            resources.ApplyResources(this.domainLbl, "domainLbl");
            this.videoServerErrorProvider.SetError(this.domainLbl, resources.GetString("domainLbl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.domainLbl, resources.GetString("domainLbl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.domainLbl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("domainLbl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.domainLbl, resources.GetString("domainLbl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.domainLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("domainLbl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.domainLbl, ((int)(resources.GetObject("domainLbl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.domainLbl, ((bool)(resources.GetObject("domainLbl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.domainLbl, resources.GetString("domainLbl.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.videoServerErrorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.groupBox1, resources.GetString("groupBox1.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.groupBox1, resources.GetString("groupBox1.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // ssNumericUpDown
            // 
            resources.ApplyResources(this.ssNumericUpDown, "ssNumericUpDown");
            this.videoServerErrorProvider.SetError(this.ssNumericUpDown, resources.GetString("ssNumericUpDown.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.ssNumericUpDown, resources.GetString("ssNumericUpDown.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.ssNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ssNumericUpDown.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.ssNumericUpDown, resources.GetString("ssNumericUpDown.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.ssNumericUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ssNumericUpDown.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.ssNumericUpDown, ((int)(resources.GetObject("ssNumericUpDown.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.ssNumericUpDown, ((bool)(resources.GetObject("ssNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.ssNumericUpDown, resources.GetString("ssNumericUpDown.ToolTip"));
            // 
            // mmNumericUpDown
            // 
            resources.ApplyResources(this.mmNumericUpDown, "mmNumericUpDown");
            this.videoServerErrorProvider.SetError(this.mmNumericUpDown, resources.GetString("mmNumericUpDown.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.mmNumericUpDown, resources.GetString("mmNumericUpDown.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.mmNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mmNumericUpDown.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.mmNumericUpDown, resources.GetString("mmNumericUpDown.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.mmNumericUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mmNumericUpDown.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.mmNumericUpDown, ((int)(resources.GetObject("mmNumericUpDown.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.mmNumericUpDown, ((bool)(resources.GetObject("mmNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.mmNumericUpDown, resources.GetString("mmNumericUpDown.ToolTip"));
            // 
            // hhNumericUpDown
            // 
            resources.ApplyResources(this.hhNumericUpDown, "hhNumericUpDown");
            this.videoServerErrorProvider.SetError(this.hhNumericUpDown, resources.GetString("hhNumericUpDown.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.hhNumericUpDown, resources.GetString("hhNumericUpDown.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.hhNumericUpDown, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("hhNumericUpDown.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.hhNumericUpDown, resources.GetString("hhNumericUpDown.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.hhNumericUpDown, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("hhNumericUpDown.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.hhNumericUpDown, ((int)(resources.GetObject("hhNumericUpDown.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.hhNumericUpDown, ((bool)(resources.GetObject("hhNumericUpDown.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.hhNumericUpDown, resources.GetString("hhNumericUpDown.ToolTip"));
            // 
            // timeSyncCheckBox
            // 
            resources.ApplyResources(this.timeSyncCheckBox, "timeSyncCheckBox");
            this.videoServerErrorProvider.SetError(this.timeSyncCheckBox, resources.GetString("timeSyncCheckBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.timeSyncCheckBox, resources.GetString("timeSyncCheckBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.timeSyncCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("timeSyncCheckBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.timeSyncCheckBox, resources.GetString("timeSyncCheckBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.timeSyncCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("timeSyncCheckBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.timeSyncCheckBox, ((int)(resources.GetObject("timeSyncCheckBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.timeSyncCheckBox, ((bool)(resources.GetObject("timeSyncCheckBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.timeSyncCheckBox, resources.GetString("timeSyncCheckBox.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.videoServerErrorProvider.SetError(this.label9, resources.GetString("label9.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label9, resources.GetString("label9.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label9, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label9.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label9, resources.GetString("label9.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.videoServerErrorProvider.SetError(this.label8, resources.GetString("label8.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label8, resources.GetString("label8.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label8, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label8.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label8, resources.GetString("label8.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // recordRateComboBox
            // 
            resources.ApplyResources(this.recordRateComboBox, "recordRateComboBox");
            this.videoServerErrorProvider.SetError(this.recordRateComboBox, resources.GetString("recordRateComboBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.recordRateComboBox, resources.GetString("recordRateComboBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.recordRateComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("recordRateComboBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.recordRateComboBox, resources.GetString("recordRateComboBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.recordRateComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("recordRateComboBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.recordRateComboBox, ((int)(resources.GetObject("recordRateComboBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.recordRateComboBox, ((bool)(resources.GetObject("recordRateComboBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.recordRateComboBox, resources.GetString("recordRateComboBox.ToolTip"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.videoServerErrorProvider.SetError(this.label10, resources.GetString("label10.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label10, resources.GetString("label10.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label10.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label10, resources.GetString("label10.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label10, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label10.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label10, ((int)(resources.GetObject("label10.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // reenterPasswordTextBox
            // 
            resources.ApplyResources(this.reenterPasswordTextBox, "reenterPasswordTextBox");
            this.videoServerErrorProvider.SetError(this.reenterPasswordTextBox, resources.GetString("reenterPasswordTextBox.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.reenterPasswordTextBox, resources.GetString("reenterPasswordTextBox.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.reenterPasswordTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("reenterPasswordTextBox.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.reenterPasswordTextBox, resources.GetString("reenterPasswordTextBox.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.reenterPasswordTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("reenterPasswordTextBox.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.reenterPasswordTextBox, ((int)(resources.GetObject("reenterPasswordTextBox.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.reenterPasswordTextBox, ((bool)(resources.GetObject("reenterPasswordTextBox.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.reenterPasswordTextBox, resources.GetString("reenterPasswordTextBox.ToolTip"));
            // 
            // protocolLabel
            // 
            resources.ApplyResources(this.protocolLabel, "protocolLabel");
            this.videoServerErrorProvider.SetError(this.protocolLabel, resources.GetString("protocolLabel.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.protocolLabel, resources.GetString("protocolLabel.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.protocolLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("protocolLabel.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.protocolLabel, resources.GetString("protocolLabel.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.protocolLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("protocolLabel.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.protocolLabel, ((int)(resources.GetObject("protocolLabel.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.protocolLabel, ((bool)(resources.GetObject("protocolLabel.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.protocolLabel, resources.GetString("protocolLabel.ToolTip"));
            // 
            // timeZoneSelectionControl
            // 
            resources.ApplyResources(this.timeZoneSelectionControl, "timeZoneSelectionControl");
            this.videoServerErrorProvider.SetError(this.timeZoneSelectionControl, resources.GetString("timeZoneSelectionControl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.timeZoneSelectionControl, resources.GetString("timeZoneSelectionControl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.timeZoneSelectionControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("timeZoneSelectionControl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.timeZoneSelectionControl, resources.GetString("timeZoneSelectionControl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.timeZoneSelectionControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("timeZoneSelectionControl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.timeZoneSelectionControl, ((int)(resources.GetObject("timeZoneSelectionControl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.timeZoneSelectionControl, ((bool)(resources.GetObject("timeZoneSelectionControl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.timeZoneSelectionControl, resources.GetString("timeZoneSelectionControl.ToolTip"));
            this.timeZoneSelectionControl.ValidPropertyList = new string[] {
        "TimeSyncAtTimeSpan",
        "PartitionKey",
        "MonitorState",
        "CommFailEventKey",
        "TimeZoneKey",
        "VideoProtocolEnum",
        "DecodedPassword",
        "ParentObjectID",
        "ParentObjectType",
        "ObjectID",
        "Name",
        "Description",
        "GUID",
        "Protected",
        "PartitionID",
        "LastModifiedTime",
        "LastModifiedByID",
        "Template",
        "Enabled",
        "FolderID",
        "IPAddress",
        "LivePort",
        "RemotePort",
        "AlarmPort",
        "TimeZoneID",
        "VideoProtocol",
        "Domain",
        "UserID",
        "Password",
        "IPVirtualMode",
        "CommFailEventID",
        "PollPeriod",
        "CommFailDelay",
        "IsAdjustFrameRate",
        "CodecType",
        "Online",
        "TimeSync",
        "TimeSyncAt",
        "AlarmRecordRate",
        "AlarmType",
        "Commloss",
        "CommRestore",
        "VideoServerAlarm",
        "AdjustFrameRate",
        "ObjectKey",
        "PermissionKeys",
        "Property",
        "State",
        "Container",
        "MarkForDeletion",
        "ContextId",
        "ApplicationServer",
        "Aggregate",
        "ClassType",
        "TypeFullName",
        "Tag",
        "ChangedProperties",
        "ChangedPropertyDictionary",
        "DeletedProperties",
        "DeletedPropertyDictionary",
        "NotificationKey",
        "NotificationObject",
        "OptimizedObject",
        "RoutingInfo",
        "ExtendedType"};
            // 
            // alarmsPage
            // 
            resources.ApplyResources(this.alarmsPage, "alarmsPage");
            this.videoServerErrorProvider.SetError(this.alarmsPage, resources.GetString("alarmsPage.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.alarmsPage, resources.GetString("alarmsPage.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.alarmsPage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("alarmsPage.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.alarmsPage, resources.GetString("alarmsPage.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.alarmsPage, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("alarmsPage.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.alarmsPage, ((int)(resources.GetObject("alarmsPage.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.alarmsPage, ((bool)(resources.GetObject("alarmsPage.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.alarmsPage, resources.GetString("alarmsPage.ToolTip"));
            // 
            // videoServerTabControl
            // 
            resources.ApplyResources(this.videoServerTabControl, "videoServerTabControl");
            this.videoServerTabControl.Controls.Add(this.tabPageAlarm);
            this.videoServerErrorProvider.SetError(this.videoServerTabControl, resources.GetString("videoServerTabControl.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.videoServerTabControl, resources.GetString("videoServerTabControl.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.videoServerTabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("videoServerTabControl.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.videoServerTabControl, resources.GetString("videoServerTabControl.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.videoServerTabControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("videoServerTabControl.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.videoServerTabControl, ((int)(resources.GetObject("videoServerTabControl.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.videoServerTabControl, ((bool)(resources.GetObject("videoServerTabControl.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.videoServerTabControl, resources.GetString("videoServerTabControl.ToolTip"));
            this.videoServerTabControl.Controls.SetChildIndex(this.tabPageAlarm, 0);
            this.videoServerTabControl.Controls.SetChildIndex(this.alarmsPage, 0);
            this.videoServerTabControl.Controls.SetChildIndex(this.generalTabPage, 0);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.videoServerErrorProvider.SetError(this.label1, resources.GetString("label1.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // connectServerBtn
            // 
            resources.ApplyResources(this.connectServerBtn, "connectServerBtn");
            this.videoServerErrorProvider.SetError(this.connectServerBtn, resources.GetString("connectServerBtn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.connectServerBtn, resources.GetString("connectServerBtn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.connectServerBtn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("connectServerBtn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.connectServerBtn, resources.GetString("connectServerBtn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.connectServerBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("connectServerBtn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.connectServerBtn, ((int)(resources.GetObject("connectServerBtn.IconPadding"))));
            this.videoServerHelpProvider.SetShowHelp(this.connectServerBtn, ((bool)(resources.GetObject("connectServerBtn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.connectServerBtn, resources.GetString("connectServerBtn.ToolTip"));
            // 
            // openConfigBtn
            // 
            resources.ApplyResources(this.openConfigBtn, "openConfigBtn");
            this.videoServerErrorProvider.SetError(this.openConfigBtn, resources.GetString("openConfigBtn.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.openConfigBtn, resources.GetString("openConfigBtn.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.openConfigBtn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("openConfigBtn.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.openConfigBtn, resources.GetString("openConfigBtn.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.openConfigBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("openConfigBtn.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.openConfigBtn, ((int)(resources.GetObject("openConfigBtn.IconPadding"))));
            this.openConfigBtn.Name = "openConfigBtn";
            this.videoServerHelpProvider.SetShowHelp(this.openConfigBtn, ((bool)(resources.GetObject("openConfigBtn.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.openConfigBtn, resources.GetString("openConfigBtn.ToolTip"));
            this.openConfigBtn.UseVisualStyleBackColor = true;
            this.openConfigBtn.Click += new System.EventHandler(this.openConfigBtn_Click);
            // 
            // tabPageAlarm
            // 
            resources.ApplyResources(this.tabPageAlarm, "tabPageAlarm");
            this.videoServerErrorProvider.SetError(this.tabPageAlarm, resources.GetString("tabPageAlarm.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.tabPageAlarm, resources.GetString("tabPageAlarm.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.tabPageAlarm, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tabPageAlarm.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.tabPageAlarm, resources.GetString("tabPageAlarm.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.tabPageAlarm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageAlarm.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.tabPageAlarm, ((int)(resources.GetObject("tabPageAlarm.IconPadding"))));
            this.tabPageAlarm.Name = "tabPageAlarm";
            this.videoServerHelpProvider.SetShowHelp(this.tabPageAlarm, ((bool)(resources.GetObject("tabPageAlarm.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.tabPageAlarm, resources.GetString("tabPageAlarm.ToolTip"));
            this.tabPageAlarm.UseVisualStyleBackColor = true;
            // 
            // importCameraBtn1
            // 
            resources.ApplyResources(this.importCameraBtn1, "importCameraBtn1");
            this.videoServerErrorProvider.SetError(this.importCameraBtn1, resources.GetString("importCameraBtn1.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this.importCameraBtn1, resources.GetString("importCameraBtn1.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this.importCameraBtn1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("importCameraBtn1.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this.importCameraBtn1, resources.GetString("importCameraBtn1.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this.importCameraBtn1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("importCameraBtn1.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this.importCameraBtn1, ((int)(resources.GetObject("importCameraBtn1.IconPadding"))));
            this.importCameraBtn1.Name = "importCameraBtn1";
            this.videoServerHelpProvider.SetShowHelp(this.importCameraBtn1, ((bool)(resources.GetObject("importCameraBtn1.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this.importCameraBtn1, resources.GetString("importCameraBtn1.ToolTip"));
            this.importCameraBtn1.UseVisualStyleBackColor = true;
            this.importCameraBtn1.Click += new System.EventHandler(this.importCameraBtn1_Click);
            // 
            // VideoEdge4VideoServerEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.videoServerErrorProvider.SetError(this, resources.GetString("$this.Error"));
            this.videoServerHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.videoServerHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.videoServerHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.videoServerErrorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.videoServerErrorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "VideoEdge4VideoServerEditor";
            this.videoServerHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.videoServerToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.VideoEdge4VideoServerEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.videoServerErrorProvider)).EndInit();
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.videoServerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pollPeriodNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.commFailDelayNumUpDn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remotePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.livePortNUpdn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmPortNUpdn)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hhNumericUpDown)).EndInit();
            this.videoServerTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabPageAlarm;
        private System.Windows.Forms.Button importCameraBtn1;
    }
}
