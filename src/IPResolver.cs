/*
 * A dialog that turns a host name into an address. Resolve copies the typed name into the embedded
 * IPAddressControl, whose Text setter does the lookup, and the caller reads IP back once OK closes
 * the dialog. OK and Cancel close it through their DialogResult values; Resolve has none, so the
 * dialog stays open after it.
 */
using System;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
    /// <summary>
    /// The "Resolve From Name" dialog of IPAddressControl: a host name in, an address out.
    /// </summary>
    public class IPResolver : Form
    {
        private EnhancedButton ebtnCancel;
        private EnhancedButton ebtnOK;
        private EnhancedButton ebtnResolve;
        private IPAddressControl ipAddressControl;
        private TextBox tbName;

        public IPResolver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The address shown. An unusable address throws ArgumentException, as in
        /// IPAddressControl.
        /// </summary>
        public string IP
        {
            get { return ipAddressControl.IP; }
            set { ipAddressControl.IP = value; }
        }

        #region Forms Designer

        private void InitializeComponent()
        {
            this.tbName = new TextBox();
            this.ebtnResolve = new EnhancedButton();
            this.ipAddressControl = new IPAddressControl();
            this.ebtnOK = new EnhancedButton();
            this.ebtnCancel = new EnhancedButton();
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(8, 10);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 20);
            this.tbName.TabIndex = 0;
            // 
            // ebtnResolve
            // 
            this.ebtnResolve.Location = new System.Drawing.Point(216, 6);
            this.ebtnResolve.Name = "ebtnResolve";
            this.ebtnResolve.Size = new System.Drawing.Size(96, 28);
            this.ebtnResolve.TabIndex = 1;
            this.ebtnResolve.Text = "Resolve";
            this.ebtnResolve.Click += new EventHandler(ebtnResolve_Click);
            // 
            // ipAddressControl
            // 
            this.ipAddressControl.Location = new System.Drawing.Point(8, 44);
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.TabIndex = 2;
            // 
            // ebtnOK
            // 
            this.ebtnOK.DialogResult = DialogResult.OK;
            this.ebtnOK.Location = new System.Drawing.Point(8, 84);
            this.ebtnOK.Name = "ebtnOK";
            this.ebtnOK.Size = new System.Drawing.Size(148, 32);
            this.ebtnOK.TabIndex = 3;
            this.ebtnOK.Text = "OK";
            // 
            // ebtnCancel
            // 
            this.ebtnCancel.DialogResult = DialogResult.Cancel;
            this.ebtnCancel.Location = new System.Drawing.Point(164, 84);
            this.ebtnCancel.Name = "ebtnCancel";
            this.ebtnCancel.Size = new System.Drawing.Size(148, 32);
            this.ebtnCancel.TabIndex = 4;
            this.ebtnCancel.Text = "Cancel";
            // 
            // IPResolver
            // 
            this.ClientSize = new System.Drawing.Size(320, 124);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.ebtnResolve);
            this.Controls.Add(this.ipAddressControl);
            this.Controls.Add(this.ebtnOK);
            this.Controls.Add(this.ebtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "IPResolver";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Resolve From Name";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// IPAddressControl's Text setter resolves the name through DNS and throws when it can't.
        /// </summary>
        private void ebtnResolve_Click(object sender, EventArgs e)
        {
            try
            {
                ipAddressControl.Text = tbName.Text;
            }
            catch (Exception)
            {
                // The box is owned by the dialog so it shows over it, and the dialog stays open
                // for another try.
                MessageBox.Show(this, "Unable to resolve \"" + tbName.Text + "\"", "Resolve From Name",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
