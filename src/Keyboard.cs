/*
 * Shows a KeyboardPanel in a modal window whose keys type into tbText. The caller passes a caption
 * and a starting text, shows the window as a dialog, and reads Text after the OK result. The
 * constructor sets the caption through base.Text because Text is hidden here and stands for the
 * typed text.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
    /// <summary>
    /// A modal dialog around KeyboardPanel. OK closes it with the OK result, Cancel with the
    /// Cancel result.
    /// </summary>
    public class Keyboard : Form
    {
        private EnhancedButton ebtnCancel;
        private EnhancedButton ebtnOK;
        private System.ComponentModel.Container components = null;
        private KeyboardPanel keyboardPanel;
        private TextBox tbText;

        /// <summary>
        /// The label becomes the window caption and the text the starting text; showNumbers sets
        /// the panel's ShowNumbers.
        /// </summary>
        public Keyboard(string label, string text, bool showNumbers)
        {
            InitializeComponent();
            base.Text = label;
            Text = text;
            // The panel types at the caret, so it starts after the given text.
            tbText.SelectionStart = tbText.Text.Length;
            keyboardPanel.ShowNumbers = showNumbers;
        }

        /// <summary>
        /// This hides Form.Text. Through a Keyboard reference it reads and writes the typed text.
        /// </summary>
        [Category("Appearance")]
        public new string Text
        {
            // Through a Form or Control reference, Text still gives the window caption, not the
            // typed text.
            get { return tbText.Text; }
            set { tbText.Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                keyboardPanel.Dispose();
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
            this.tbText = new TextBox();
            this.keyboardPanel = new KeyboardPanel(this.tbText);
            this.ebtnOK = new EnhancedButton();
            this.ebtnCancel = new EnhancedButton();
            this.SuspendLayout();
            // 
            // tbText
            // 
            this.tbText.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.tbText.Location = new System.Drawing.Point(8, 8);
            this.tbText.Name = "tbText";
            this.tbText.Size = new System.Drawing.Size(728, 38);
            this.tbText.TabIndex = 0;
            // 
            // keyboardPanel
            // 
            this.keyboardPanel.Location = new System.Drawing.Point(8, 56);
            this.keyboardPanel.Name = "keyboardPanel";
            this.keyboardPanel.TabIndex = 1;
            // 
            // ebtnOK
            // 
            this.ebtnOK.DialogResult = DialogResult.OK;
            this.ebtnOK.FlatStyle = FlatStyle.Popup;
            this.ebtnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.ebtnOK.Location = new System.Drawing.Point(8, 432);
            this.ebtnOK.Name = "ebtnOK";
            this.ebtnOK.Size = new System.Drawing.Size(360, 56);
            this.ebtnOK.TabIndex = 2;
            this.ebtnOK.Text = "OK";
            this.ebtnOK.Transition = TransitionEffect.Medium;
            // 
            // ebtnCancel
            // 
            this.ebtnCancel.DialogResult = DialogResult.Cancel;
            this.ebtnCancel.FlatStyle = FlatStyle.Popup;
            this.ebtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.ebtnCancel.Location = new System.Drawing.Point(376, 432);
            this.ebtnCancel.Name = "ebtnCancel";
            this.ebtnCancel.Size = new System.Drawing.Size(360, 56);
            this.ebtnCancel.TabIndex = 3;
            this.ebtnCancel.Text = "Cancel";
            this.ebtnCancel.Transition = TransitionEffect.Medium;
            // 
            // Keyboard
            // 
            this.ClientSize = new System.Drawing.Size(744, 496);
            this.Controls.Add(this.tbText);
            this.Controls.Add(this.keyboardPanel);
            this.Controls.Add(this.ebtnOK);
            this.Controls.Add(this.ebtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "Keyboard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
