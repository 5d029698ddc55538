// Stand-in for the CrossFire video client components (SoftwareHouse.CrossFire.Client.VideoClientComponents) that
// the server editor uses: the video server client component base, the base server edit control with its
// connection fields, and the message form. Plain Windows Forms, written from what the editor and its designer call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace SoftwareHouse.CrossFire.Client.VideoClientComponents
{
    public class VideoServerClientComponentBase : ClientComponentBase
    {
        /// <summary>The camera class the server's cameras are created as.</summary>
        public virtual Type CameraType { get { return typeof(VideoCamera); } }
    }

    /// <summary>A modal message with an OK button.</summary>
    public class VideoServerMessageForm : Form
    {
        private readonly Label _message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button _ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };

        public VideoServerMessageForm()
        {
            Size = new Size(360, 150);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_message);
            Controls.Add(_ok);
            AcceptButton = _ok;
        }

        public string MessageString { get { return _message.Text; } set { _message.Text = value; } }

        public bool OkButton { get { return _ok.Visible; } set { _ok.Visible = value; } }
    }

    /// <summary>
    /// The edit control's error provider. Mono's ErrorProvider puts a control's icon window in the control's parent,
    /// which a TabControl refuses: a tab page shows no error icon.
    /// </summary>
    public class VideoServerErrorProvider : ErrorProvider
    {
        /// <summary>
        /// Unlike the Windows Forms ErrorProvider it hides, this stub skips controls whose parent
        /// is a TabControl, so a tab page gets no error, alignment or padding. The three methods
        /// use new rather than override, so a call made through an ErrorProvider reference reaches
        /// the base method and does not skip those controls.
        /// </summary>
        public new void SetError(Control control, string value)
        {
            if (!(control.Parent is TabControl)) base.SetError(control, value);
        }

        public new void SetIconAlignment(Control control, ErrorIconAlignment value)
        {
            if (!(control.Parent is TabControl)) base.SetIconAlignment(control, value);
        }

        public new void SetIconPadding(Control control, int padding)
        {
            if (!(control.Parent is TabControl)) base.SetIconPadding(control, padding);
        }
    }

    /// <summary>
    /// The base edit control of a video server: shows the data object's connection fields and writes them back as
    /// they are edited (as its binding source does) and on Saving; Connect asks IsUnitPresent.
    /// </summary>
    public class VideoServerEditControl : UserControl
    {
        protected Label alarmPortLbl, remotePortLbl, livePortLbl, ipAddressLbl, passwordLbl, userNameLbl, domainLbl, protocolLabel;
        protected Label label1, label2, label3, label4, label5, label6, label7, label8, label9, label10;
        protected ToolStripPanel leftToolStripPanel, rightToolStripPanel, bottomToolStripPanel;
        protected VideoServerErrorProvider videoServerErrorProvider;
        protected HelpProvider videoServerHelpProvider;
        protected ToolTip videoServerToolTip;
        protected TabControl videoServerTabControl;
        protected TabPage generalTabPage, alarmsPage;
        protected GroupBox groupBox1, groupBox2, groupBox4;
        protected BindingSource videoServerBindingSource;
        protected TextBox IPAddress, userNameTxtBox, passwordTxtBox, reenterPasswordTextBox, domainTxtBox;
        protected NumericUpDown pollPeriodNumUpDn, commFailDelayNumUpDn, remotePortNUpdn, livePortNUpdn, alarmPortNUpdn;
        protected NumericUpDown hhNumericUpDown, mmNumericUpDown, ssNumericUpDown;
        protected CheckBox adjustFrameRateChkBox, onlineCheckBox, timeSyncCheckBox;
        protected ComboBox recordRateComboBox;
        protected Button importCameraBtn, connectServerBtn;
        protected TimeZoneSelectionControl timeZoneSelectionControl;
        private DataServiceObject _dataObject;
        private bool _loading;

        public VideoServerEditControl()
        {
            videoServerErrorProvider = new VideoServerErrorProvider { ContainerControl = this };
            videoServerHelpProvider = new HelpProvider();
            videoServerToolTip = new ToolTip();
            videoServerBindingSource = new BindingSource();
            leftToolStripPanel = new ToolStripPanel();
            rightToolStripPanel = new ToolStripPanel();
            bottomToolStripPanel = new ToolStripPanel();
            videoServerTabControl = new TabControl { Dock = DockStyle.Fill };
            generalTabPage = new TabPage("General");
            alarmsPage = new TabPage("Alarms");
            videoServerTabControl.Controls.Add(generalTabPage);
            videoServerTabControl.Controls.Add(alarmsPage);
            Controls.Add(videoServerTabControl);
            Size = new Size(660, 330);

            groupBox2 = Group("Connection", 8, 8, 400, 236);
            ipAddressLbl = Field(groupBox2, "IP Address:", 0, IPAddress = new TextBox());
            userNameLbl = Field(groupBox2, "User Name:", 1, userNameTxtBox = new TextBox());
            passwordLbl = Field(groupBox2, "Password:", 2, passwordTxtBox = new TextBox { UseSystemPasswordChar = true });
            label10 = Field(groupBox2, "Confirm Password:", 3, reenterPasswordTextBox = new TextBox { UseSystemPasswordChar = true });
            domainLbl = Field(groupBox2, "Domain:", 4, domainTxtBox = new TextBox());
            livePortLbl = Field(groupBox2, "Live Port:", 5, livePortNUpdn = Port());
            remotePortLbl = Field(groupBox2, "Remote Port:", 6, remotePortNUpdn = Port());
            alarmPortLbl = Field(groupBox2, "Alarm Port:", 7, alarmPortNUpdn = Port());

            groupBox4 = Group("Settings", 416, 8, 230, 150);
            label1 = Field(groupBox4, "Protocol:", 0, protocolLabel = new Label());
            label7 = Field(groupBox4, "Poll Period:", 1, pollPeriodNumUpDn = new NumericUpDown());
            label8 = Field(groupBox4, "Comm Fail Delay:", 2, commFailDelayNumUpDn = new NumericUpDown());
            label9 = Field(groupBox4, "Record Rate:", 3, recordRateComboBox = new ComboBox());
            adjustFrameRateChkBox = new CheckBox { Text = "Adjust Frame Rate", Location = new Point(10, 124), AutoSize = true };
            groupBox4.Controls.Add(adjustFrameRateChkBox);

            groupBox1 = Group("Time Synchronization", 416, 162, 230, 82);
            timeSyncCheckBox = new CheckBox { Text = "Synchronize at", Location = new Point(10, 20), AutoSize = true };
            groupBox1.Controls.Add(timeSyncCheckBox);
            hhNumericUpDown = TimePart(0, 23);
            mmNumericUpDown = TimePart(1, 59);
            ssNumericUpDown = TimePart(2, 59);
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            timeZoneSelectionControl = new TimeZoneSelectionControl { Location = new Point(10, 50), Size = new Size(210, 21) };
            groupBox1.Controls.Add(timeZoneSelectionControl);

            onlineCheckBox = new CheckBox { Text = "Online", Location = new Point(8, 254), AutoSize = true, Enabled = false };
            connectServerBtn = new Button { Text = "Connect", Location = new Point(90, 250), Size = new Size(90, 23) };
            connectServerBtn.Click += (sender, e) => onlineCheckBox.Checked = IsUnitPresent();
            importCameraBtn = new Button { Text = "Import", Visible = false };
            generalTabPage.Controls.AddRange(new Control[] { groupBox2, groupBox4, groupBox1, onlineCheckBox, connectServerBtn, importCameraBtn });
            foreach (Control field in new Control[] { IPAddress, userNameTxtBox, passwordTxtBox }) field.TextChanged += (sender, e) => WriteFields();
            livePortNUpdn.ValueChanged += (sender, e) => WriteFields();
            remotePortNUpdn.ValueChanged += (sender, e) => WriteFields();
        }

        /// <summary>The video server being edited; setting it shows its fields.</summary>
        public DataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }

            set
            {
                _dataObject = value;
                VideoServer server = value as VideoServer;
                if (server == null) return;
                _loading = true;
                IPAddress.Text = server.IPAddress ?? String.Empty;
                userNameTxtBox.Text = server.UserID ?? String.Empty;
                passwordTxtBox.Text = reenterPasswordTextBox.Text = server.DecodedPassword ?? String.Empty;
                livePortNUpdn.Value = server.LivePort;
                remotePortNUpdn.Value = server.RemotePort;
                onlineCheckBox.Checked = server.Online;
                _loading = false;
            }
        }

        /// <summary>Writes the edited fields back to the video server before it is saved.</summary>
        public virtual void Saving(object sender, SaveObjectEventArgs args)
        {
            WriteFields();
        }

        private void WriteFields()
        {
            VideoServer server = DataObject as VideoServer;
            if (server == null || _loading) return;
            server.IPAddress = IPAddress.Text;
            server.UserID = userNameTxtBox.Text;
            server.DecodedPassword = passwordTxtBox.Text;
            server.LivePort = (int)livePortNUpdn.Value;
            server.RemotePort = (int)remotePortNUpdn.Value;
        }

        /// <summary>Whether the unit answers; the server type's editor knows how to ask it.</summary>
        protected virtual bool IsUnitPresent()
        {
            return false;
        }

        /// <summary>The cameras the unit reports; the server type's editor knows how to ask it.</summary>
        protected virtual IList<SharedVideoCamera> GetAllCameras()
        {
            return new List<SharedVideoCamera>();
        }

        private GroupBox Group(string text, int x, int y, int width, int height)
        {
            return new GroupBox { Text = text, Location = new Point(x, y), Size = new Size(width, height) };
        }

        private static Label Field(GroupBox group, string text, int row, Control field)
        {
            Label label = new Label { Text = text, Location = new Point(10, 22 + row * 26), AutoSize = true };
            field.Location = new Point(130, 19 + row * 26);
            field.Width = Math.Min(150, group.Width - 140);
            group.Controls.Add(label);
            group.Controls.Add(field);
            return label;
        }

        private static NumericUpDown Port()
        {
            return new NumericUpDown { Maximum = 65535 };
        }

        private NumericUpDown TimePart(int index, int maximum)
        {
            NumericUpDown part = new NumericUpDown { Maximum = maximum, Location = new Point(120 + index * 34, 18), Width = 32 };
            groupBox1.Controls.Add(part);
            return part;
        }
    }
}
