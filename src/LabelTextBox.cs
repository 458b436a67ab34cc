/*
 * Builds one input row from a label, a text box, an optional "Est." check box and two buttons that
 * open an on-screen keyboard or a numeric keypad dialog to fill the text box. Most property
 * setters, a size change and handle creation call draw, which gives the text box whatever width
 * the label, check box and buttons leave. Clicking the label, or clicking or entering the text
 * box, can open one of the dialogs, chosen by AutoPopupOnFocus. Text from a dialog or from the
 * Text setter is reported through TextValueChanged, and check box toggles through
 * OnCheckedStateChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
    public partial class LabelTextBox : UserControl
    {
        public LabelTextBox()
        {
            InitializeComponent();
            // The control itself cannot be selected, so focus goes to its child controls such as
            // tbData.
            this.SetStyle(ControlStyles.Selectable, false);
            // Hides the check box and runs a first layout through the ShowCheckBox setter.
            ShowCheckBox = false;
        }

        #region Event Definitions

        public delegate void TextValueChangedEventHandler(object sender, LabelTextBoxArgs e);

        public event TextValueChangedEventHandler TextValueChanged;
        public event EventHandler OnCheckedStateChanged;


        #endregion

        #region Global Variables

        private delegate void RedrawButtonsOnGUI();

        /// <summary>
        /// Disabled by default, so clicking or focusing the text box opens nothing until this is
        /// set.
        /// </summary>
        private AutoPopupType _autoPopupOnFocus = AutoPopupType.Disabled;
        /// <summary>
        /// Copied into lbl.Width by draw only when _lockLabelWidth is true.
        /// </summary>
        private int _lblWidth = 100;
        private bool _lockLabelWidth = false;
        private bool _touchScreenEnabled = true;

        #endregion

        #region Backend Fn's

        private void ActivatePopup()
        {
            switch (_autoPopupOnFocus)
            {
                case AutoPopupType.Keyboard:
                    // The mode is Disabled while the dialog is shown, so any ActivatePopup reached
                    // during ShowDialog, for example when focus enters tbData again, falls into
                    // the Disabled case and does not open a second dialog. The mode is restored
                    // after the click handler returns.
                    _autoPopupOnFocus = AutoPopupType.Disabled;
                    ebtnKeyboard_Click(null, null);
                    _autoPopupOnFocus = AutoPopupType.Keyboard;
                    break;
                case AutoPopupType.Keypad:
                    _autoPopupOnFocus = AutoPopupType.Disabled;
                    ebtnNumeric_Click(null, null);
                    _autoPopupOnFocus = AutoPopupType.Keypad;
                    break;
                case AutoPopupType.Disabled:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Holds the text box string as it was when the event was raised.
        /// </summary>
        public class LabelTextBoxArgs : EventArgs
        {
            private string _data;

            public LabelTextBoxArgs(string value)
            {
                _data = value;
            }

            public string Text
            {
                get { return _data; }
            }
        }

        /// <summary>
        /// Called only from the Text setter, ebtnKeyboard_Click and numericKeyPad_EnterKeyPressed.
        /// </summary>
        private void FireTextValueChanged()
        {
            if (null != TextValueChanged)
                TextValueChanged(this, new LabelTextBoxArgs(tbData.Text));
        }

        private void OnChkboxCheckChnged(object sender, EventArgs e)
        {
            fireCheckedStateChanged();
        }

        private void OnClickLabel(object sender, EventArgs e)
        {
            ActivatePopup();
        }

        private void OnClickTxtBox(object sender, EventArgs e)
        {
            ActivatePopup();
        }

        private void OnEnterTxtBox(object sender, EventArgs e)
        {
            ActivatePopup();
        }

        private void OnSizechanged(object sender, EventArgs e)
        {
            draw();
        }

        private void draw()
        {

            // Example: Width 712, lbl.Width 125, check box shown at 58 and both buttons at 63 give
            // tbData at x = 125 with width 712 - 125 - 58 - 63 - 63 = 403.
            if (_lockLabelWidth) lbl.Width = _lblWidth;
            tbData.Location = new Point(lbl.Width, 0);

            // This runs before the width sum so the button widths subtracted below are already 63
            // or 0. Called off the UI thread, the resize is only queued and the old widths are
            // used.
            redrawButtons();

            tbData.Width = this.Width - lbl.Width;

            if (chkBoxEstmate.Visible) tbData.Width = tbData.Width - chkBoxEstmate.Width;
            if (_touchScreenEnabled) tbData.Width = tbData.Width - ebtnKeyboard.Width - ebtnNumeric.Width;

            // Row and label height follow the text box, whose height depends on its font.
            this.Height = tbData.Height;
            lbl.Height = tbData.Height;

        }

        private void ebtnKeyboard_Click(object sender, EventArgs e)
        {
            // The dialog starts from the label and current text, and the text box changes only if
            // it returns OK.
            using (var keyboard = new Keyboard(lbl.Text, tbData.Text, true))
            {
                if (keyboard.ShowDialog() == DialogResult.OK)
                {
                    tbData.Text = keyboard.Text;
                    FireTextValueChanged();
                }
            }
        }

        private void ebtnNumeric_Click(object sender, EventArgs e)
        {
            // The current text becomes the dialog's Text. This constructor sets no KeypadOutput,
            // so text reaches tbData only through the EnterKeyPressed handler.
            using (var numericKeyPad = new KeyPanelModal(tbData.Text))
            {
                string originalText = tbData.Text;

                numericKeyPad.EnterKeyPressed += new KeyPanelModal.NumericPadDelegate(numericKeyPad_EnterKeyPressed);

                // Any result other than OK restores the earlier text without raising
                // TextValueChanged.
                if (numericKeyPad.ShowDialog() != DialogResult.OK) tbData.Text = originalText;
            }
        }

        private void fireCheckedStateChanged()
        {
            if (null != OnCheckedStateChanged)
                OnCheckedStateChanged(this, new EventArgs());
        }

        private void numericKeyPad_EnterKeyPressed(object sender, NumInfo ni)
        {
            // ni.msg replaces the whole text, and TextValueChanged is raised before the dialog has
            // closed.
            tbData.Text = ni.msg;
            FireTextValueChanged();
        }

        private void redrawButtons()
        {

            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call to the UI thread and this call returns without
                // waiting.
                this.BeginInvoke(new RedrawButtonsOnGUI(redrawButtons));
                return;
            }

            ebtnKeyboard.Enabled = _touchScreenEnabled;
            ebtnNumeric.Enabled = _touchScreenEnabled;

            if (_touchScreenEnabled)
            {
                ebtnNumeric.Width = 63;
                ebtnKeyboard.Width = 63;
            }
            else
            {
                // Zero width takes the buttons out of the layout, so draw gives their space to
                // tbData.
                ebtnNumeric.Width = 0;
                ebtnKeyboard.Width = 0;
            }
        }


        #endregion

        #region GUI Properties

        public enum AutoPopupType
        {
            Keyboard,
            Keypad,
            Disabled
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("Set to AutoPopupType.Disabled if no popup is required (default)")]
        public AutoPopupType AutoPopupOnFocus
        {
            get { return _autoPopupOnFocus; }
            set
            {
                _autoPopupOnFocus = value;
                draw();
            }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("Current state of the checkbox")]
        public bool Checked
        {
            get { return chkBoxEstmate.Checked; }
            // When the value differs, the check box raises CheckedChanged, which in turn raises
            // OnCheckedStateChanged.
            set { chkBoxEstmate.Checked = value; }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("The Font for this control")]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                draw();
            }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("The label text for this textbox")]
        public string Label
        {
            get { return lbl.Text; }
            // Unlike most setters this does not call draw, so the layout stays as it is.
            set { lbl.Text = value; }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("Width of the label portion ( only works if LockLabelWidth = true )")]
        public int LabelWidth
        {
            get { return _lblWidth; }
            set
            {
                _lblWidth = value;
                draw();
            }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("Set to true if want to lock the width of the label ( otherwise it will be based off font )")]
        public bool LockLabelWidth
        {
            get { return _lockLabelWidth; }
            set
            {
                _lockLabelWidth = value;
                draw();
            }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("Set to true in order to display a checkbox in front of the label.")]
        public bool ShowCheckBox
        {
            get { return chkBoxEstmate.Visible; }
            set
            {
                chkBoxEstmate.Visible = value;
                draw();
            }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("Set to true if want touchscreen inputs ( dialogs for population of txtbox )")]
        public bool ShowTouchScreenInputs
        {
            get { return _touchScreenEnabled; }
            set
            {
                _touchScreenEnabled = value;
                draw();
            }
        }

        [Category("Special Mod's")]
        [Browsable(true)]
        [Description("The data for this textbox")]
        public override string Text
        {
            get { return tbData.Text; }
            set
            {
                // TextValueChanged is raised on every assignment, even when the value is
                // unchanged.
                tbData.Text = value;
                FireTextValueChanged();
            }
        }

        #endregion

        #region GUI Handlers

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Repeats the layout once the window handle exists.
            draw();
        }

        #endregion
    }
}
