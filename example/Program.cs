/*
 * Hosts the VideoEdge4 server editor in a form: it creates a new server object, shows the
 * component's edit control in a panel, and persists the server when a save button is pressed. The
 * constructor fetches the client component once, and then OpenNewServer creates the server, makes
 * it the component's only data object and binds the editor to it. Save copies the name box into
 * the server, lets the editor cancel, persists, refreshes the state icon and, for Save and New,
 * starts again with a fresh server.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalmeLio.Common.VideoEdge4.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;

namespace VideoEdge4.Example
{
    /// <summary>
    /// Does the platform client's part for the VideoEdge4 plug-in: opens the server editor on a new server,
    /// shows the server's state icon, and saves the server and its cameras.
    /// </summary>
    public class EditorHost : Form
    {
        private readonly TextBox _name = new TextBox { Location = new Point(60, 8), Width = 200 };
        private readonly PictureBox _stateIcon = new PictureBox { Location = new Point(270, 6), Size = new Size(20, 20) };
        private readonly Panel _editorPanel = new Panel { Location = new Point(0, 34), Size = new Size(664, 340) };
        private ClientComponentBase _component;
        private VideoEdge4VideoServer _server;
        private VideoServerEditControl _editor;

        public EditorHost()
        {
            Text = "VideoEdge4 Video Server";
            ClientSize = new Size(664, 410);
            Button save = new Button { Text = "Save", Location = new Point(470, 380) };
            Button saveAndNew = new Button { Text = "Save and New", Location = new Point(550, 380), Width = 100 };
            save.Click += (sender, e) => Save(SaveOption.Save);
            saveAndNew.Click += (sender, e) => Save(SaveOption.SaveAndNew);
            Controls.AddRange(new Control[] { new Label { Text = "Name:", Location = new Point(8, 11), AutoSize = true }, _name, _stateIcon, _editorPanel, save, saveAndNew });
            // The component is fetched once and reused for every new server, so it must be set
            // before OpenNewServer runs.
            _component = (ClientComponentBase)ClientComponentsManager.GetComponent(typeof(VideoEdge4VideoServer), true);
            OpenNewServer();
        }

        private void OpenNewServer()
        {
            _server = (VideoEdge4VideoServer)ClientServerConnection.Instance.CreateObject(typeof(VideoEdge4VideoServer));
            _server.Name = "VideoEdge4 Server";
            _name.Text = _server.Name;
            // Clearing first leaves the server being edited as the component's only data object
            // after each Save and New.
            _component.DataObjects.Clear();
            _component.DataObjects.Add(_server);
            // The edit control is added to the panel only on the first call, and later servers
            // just rebind it.
            if (_editor == null)
            {
                _editor = (VideoServerEditControl)_component.EditUI;
                _editor.Dock = DockStyle.Fill;
                _editorPanel.Controls.Add(_editor);
            }

            _editor.DataObject = _server;
            _stateIcon.Image = _component.StateImage(-1, false);
        }

        private void Save(SaveOption option)
        {
            _server.Name = _name.Text;
            SaveObjectEventArgs args = new SaveObjectEventArgs(option);
            ((IClientComponentControlEvents)_editor).Saving(this, args);
            // When the editor's Saving handler sets Cancel, nothing is persisted and the form
            // stays on the current server.
            if (args.CancelArgs.Cancel)
            {
                return;
            }

            ClientServerConnection.Instance.PersistObject(_server, null);
            _stateIcon.Image = _component.StateImage(-1, false);
            // The state icon is refreshed before the new server is opened, and OpenNewServer sets
            // the icon again for that new object.
            if (option == SaveOption.SaveAndNew)
            {
                OpenNewServer();
            }
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new EditorHost());
        }
    }
}
