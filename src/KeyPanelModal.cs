/*
 * Puts a KeyPanel in a modal form with a Cancel button and raises the panel's Enter and
 * numeric-key events again as its own, with this form as sender. Both constructors build the
 * layout and then subscribe to the panel. The second one also points the panel's output at a
 * caller's control and remembers that control's text. Enter sets DialogResult to OK before
 * subscribers run. Cancel writes the remembered text back to the panel's output and closes with
 * DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
    public class KeyPanelModal : Form
    {
        private EnhancedButton ebtnCancel;
        private System.ComponentModel.Container components = null;
        private KeyPanel keyPanel;

        private string _originalText = "";


        public KeyPanelModal(string label)
        {
            InitializeComponent();
            // Text is the property declared below, so this sets keyPanel.Text and not the window
            // caption.
            Text = label;
            keyPanel.EnterKeyPressed += new KeyPanel.NumericPadDelegate(keyPanel_EnterKeyPressed);
            keyPanel.NumericKeyPressed += new KeyPanel.NumericPadDelegate(keyPanel_NumericKeyPressed);
        }

        /// <summary>
        /// Advanced modal window (allows you to pass a control, so that it can customize the text populated into the control)
        /// </summary>
        /// <param name="control"></param>
        /// <param name="label"></param>
        public KeyPanelModal(Control control, string label)
        {
            InitializeComponent();
            Text = label;
            // The control's text is captured before the panel is wired to it, so Cancel can
            // restore exactly what the control held when the dialog opened.
            _originalText = control.Text;

            // The panel's own text box is switched off and the caller's control becomes
            // KeypadOutput, the same output that Cancel later resets.
            keyPanel.TextBox = false;
            keyPanel.KeypadOutput = control;
            keyPanel.EnterKeyPressed += new KeyPanel.NumericPadDelegate(keyPanel_EnterKeyPressed);
            keyPanel.NumericKeyPressed += new KeyPanel.NumericPadDelegate(keyPanel_NumericKeyPressed);
        }


        #region Event Definitions

        public delegate void NumericPadDelegate(object sender, NumInfo ni);

        public event NumericPadDelegate EnterKeyPressed;
        public event NumericPadDelegate NumericKeyPressed;

        #endregion

        #region Backend Function's

        private void FireEnterPress(NumInfo ni)
        {
            // Raising is skipped when nobody has subscribed, and subscribers receive this form as
            // sender, not the panel.
            if (null != EnterKeyPressed)
            {
                EnterKeyPressed(this, ni);
            }
        }

        private void FireKeyPress(NumInfo ni)
        {
            if (null != NumericKeyPressed)
            {
                NumericKeyPressed(this, ni);
            }
        }

        #endregion

        #region GUI Properties

        [Browsable(false)]
        public string OriginalText
        {
            get { return _originalText; }
        }


        [Category("Special Mod's")]
        [Description("True adds a period to the keypad, false hides the period.")]
        public bool Period
        {
            get{ return this.keyPanel.Period; }
            set{ this.keyPanel.Period = value; }
        }

        [Category("Appearance")]
        public string Text
        {
            get { return keyPanel.Text; }
            set { keyPanel.Text = value; }
        }


        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                keyPanel.Dispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Forms Designer

        private void InitializeComponent()
        {
            this.ebtnCancel = new EnhancedButton();
            this.keyPanel = new KeyPanel();
            this.SuspendLayout();
            // 
            // ebtnCancel
            // 
            this.ebtnCancel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ebtnCancel.Enableable = true;
            this.ebtnCancel.FlatStyle = FlatStyle.Popup;
            this.ebtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24.42914F);
            this.ebtnCancel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ebtnCancel.GradientState = EnhancedButton.GradState.Off;
            this.ebtnCancel.Location = new System.Drawing.Point(8, 512);
            this.ebtnCancel.Name = "ebtnCancel";
            this.ebtnCancel.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(173)))), ((int)(((byte)(76)))));
            this.ebtnCancel.ResizeFont = true;
            this.ebtnCancel.SecondaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.ebtnCancel.Size = new System.Drawing.Size(424, 56);
            this.ebtnCancel.State = true;
            this.ebtnCancel.TabIndex = 1;
            this.ebtnCancel.Text = "Cancel";
            this.ebtnCancel.Transition = TransitionEffect.Medium;
            this.ebtnCancel.Click += new EventHandler(ebtnCancel_Click);
            // 
            // keyPanel
            // 
            this.keyPanel.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right))));
            this.keyPanel.Border = BorderStyle.FixedSingle;
            this.keyPanel.ButtonBackColor = System.Drawing.SystemColors.Control;
            this.keyPanel.DeleteKeys = true;
            this.keyPanel.EnterKey = true;
            this.keyPanel.EnterKeyBackColor = System.Drawing.Color.Empty;
            this.keyPanel.FlatStyle = FlatStyle.Popup;
            this.keyPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.keyPanel.GradientState = EnhancedButton.GradState.Off;
            this.keyPanel.Location = new System.Drawing.Point(8, 8);
            this.keyPanel.Name = "keyPanel";
            this.keyPanel.Period = true;
            this.keyPanel.PrimaryColor = System.Drawing.Color.DeepSkyBlue;
            this.keyPanel.ResizeFont = true;
            this.keyPanel.SecondaryColor = System.Drawing.Color.DarkBlue;
            this.keyPanel.Size = new System.Drawing.Size(424, 496);
            this.keyPanel.TabIndex = 0;
            this.keyPanel.TextBox = true;
            // 
            // KeyPanelModal
            // 
            this.ClientSize = new System.Drawing.Size(440, 576);
            this.Controls.Add(this.ebtnCancel);
            this.Controls.Add(this.keyPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "KeyPanelModal";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "KeyPanel";
            this.ResumeLayout(false);

        }
        #endregion

        #region GUI Event Handlers

        private void ebtnCancel_Click(object sender, EventArgs e)
        {
            // With the label-only constructor _originalText stays "", so this writes an empty
            // string to whatever output the panel holds.
            keyPanel.KeypadOutput.Text = _originalText;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void keyPanel_EnterKeyPressed(object sender, NumInfo ni)
        {
            // DialogResult is set before the event is raised. On a form shown with ShowDialog this
            // ends the dialog once the handler returns, so subscribers still run first and the
            // caller sees OK.
            DialogResult = DialogResult.OK;
            FireEnterPress(ni);
        }

        private void keyPanel_NumericKeyPressed(object sender, NumInfo ni)
        {
            FireKeyPress(ni);
        }

        #endregion

    }
}
