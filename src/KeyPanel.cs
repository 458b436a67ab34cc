/*
 * A touch numeric keypad. InitializeComponent builds fourteen keys through AddKey, which lists
 * each one in _keys, and the appearance properties copy a value onto every key in that list while
 * reading it back from the 0 key. Digit and period keys append to KeypadOutput and report the
 * whole text, Backspace and Clear change it without an event, and Enter only reports it. The
 * constructor records each child's bounds as a share of the panel's size once every key exists,
 * and each Resize scales them back from those shares.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
	/// <summary>
	/// Numeric keypad (digits, period, Backspace, Clear and Enter) that writes its key presses
	/// into a target control, by default its own text box.
	/// </summary>
	public class KeyPanel : UserControl
	{
		#region private variables
		/// <summary>
		/// Every key AddKey made, fourteen in all; tbOutput is not in it, so the fan-out setters
		/// never touch the text box.
		/// </summary>
		private ArrayList _keys = new ArrayList();
		/// <summary>
		/// Must stay non-null: Text and every key handler read it without a check.
		/// </summary>
		private Control _output = null;
		private bool _deleteKeys = true;
		private bool _enterKey = true;
		private Color _enterKeyBackColor = Color.Empty;
		private bool _period = true;
		private bool _textBox = true;
		private LayoutManager _layoutManager = null;
		private EnhancedButton btne0;
		private EnhancedButton btnePeriod;
		private EnhancedButton btneBackspace;
		private EnhancedButton btneClear;
		private EnhancedButton btneEnter;
		private TextBox tbOutput;
		#endregion private variables

		/// <summary>
		/// Default constructor, writes to the keypad's own text box.
		/// </summary>
		public KeyPanel()
		{
			InitializeComponent();
			_output = tbOutput;
			_layoutManager = new LayoutManager();
			// Setup needs every key in Controls and the designed size already set, so it must
			// follow InitializeComponent; the shares are taken against the client size at this
			// point.
			_layoutManager.Setup(this);
		}

		#region Events and Delegates

		public delegate void NumericPadDelegate(object sender, NumInfo ni);

		public event NumericPadDelegate EnterKeyPressed;
		public event NumericPadDelegate NumericKeyPressed;

		#endregion Events and Delegates

		#region Public Properties

		[Category("Appearance"), Description("The border of the keypad")]
		public BorderStyle Border
		{
			get {return this.BorderStyle;}
			set {this.BorderStyle = value;}
		}

		[Category("Special Mod's"), Description("The back colour of every key")]
		public Color ButtonBackColor
		{
			get {return btne0.BackColor;}
			// This also recolours the Enter key, so a later ButtonBackColor overwrites an
			// EnterKeyBackColor set earlier.
			set {foreach(EnhancedButton b in _keys) b.BackColor = value;}
		}

		[Category("Special Mod's"), Description("True shows Backspace and Clear, false hides them.")]
		public bool DeleteKeys
		{
			get {return _deleteKeys;}
			set {_deleteKeys = value; btneBackspace.Visible = value; btneClear.Visible = value;}
		}

		[Category("Special Mod's"), Description("True shows the Enter key, false hides it.")]
		public bool EnterKey
		{
			get {return _enterKey;}
			set {_enterKey = value; btneEnter.Visible = value;}
		}

		[Category("Special Mod's"), Description("The back colour of the Enter key (Empty leaves the default)")]
		public Color EnterKeyBackColor
		{
			get {return _enterKeyBackColor;}
			set
			{
				_enterKeyBackColor = value;
				// Setting Empty stores it but leaves the Enter key's current colour as it is.
				if(value != Color.Empty) btneEnter.BackColor = value;
			}
		}

		[Category("Special Mod's"), Description("The flat style of every key")]
		public FlatStyle FlatStyle
		{
			get {return btne0.FlatStyle;}
			set {foreach(EnhancedButton b in _keys) b.FlatStyle = value;}
		}

		[Category("Special Mod's"), Description("The gradient mode of every key")]
		public LinearGradientMode GradientMode
		{
			get {return btne0.GradientMode;}
			set {foreach(EnhancedButton b in _keys) b.GradientMode = value;}
		}

		[Category("Special Mod's"), Description("The gradient state of every key")]
		public EnhancedButton.GradState GradientState
		{
			get {return btne0.GradientState;}
			set {foreach(EnhancedButton b in _keys) b.GradientState = value;}
		}

		/// <summary>
		/// The control that key presses go to. By default the keypad's own text box.
		/// </summary>
		[Browsable(false)]
		public Control KeypadOutput
		{
			get {return _output;}
			set {_output = value;}
		}

		[Category("Special Mod's"), Description("True adds a period to the keypad, false hides the period.")]
		public bool Period
		{
			get {return _period;}
			// Hiding a key leaves the others where they are; its slot stays empty.
			set {_period = value; btnePeriod.Visible = value;}
		}

		[Category("Special Mod's"), Description("Primary gradient colour of every key")]
		public Color PrimaryColor
		{
			get {return btne0.PrimaryColor;}
			set {foreach(EnhancedButton b in _keys) b.PrimaryColor = value;}
		}

		[Category("Special Mod's"), Description("Set to true if you want the font of every key to fill the key.")]
		public bool ResizeFont
		{
			get {return btne0.ResizeFont;}
			set {foreach(EnhancedButton b in _keys) b.ResizeFont = value;}
		}

		[Category("Special Mod's"), Description("Secondary gradient colour of every key")]
		public Color SecondaryColor
		{
			get {return btne0.SecondaryColor;}
			set {foreach(EnhancedButton b in _keys) b.SecondaryColor = value;}
		}

		/// <summary>
		/// The text of KeypadOutput.
		/// </summary>
		[Category("Appearance")]
		public new string Text
		{
			// Text is hidden with new, so a reference typed as Control reaches the base Text, not
			// KeypadOutput.
			get {return _output.Text;}
			set {_output.Text = value;}
		}

		[Category("Special Mod's"), Description("True shows the keypad's own text box, false hides it.")]
		public bool TextBox
		{
			get {return _textBox;}
			set {_textBox = value; tbOutput.Visible = value;}
		}

		#endregion Public Properties

		#region Windows.Forms code

		/// <summary>
		/// The Resize handler is attached only after Size is set, so setting the size here cannot
		/// call OnResize while _layoutManager is still null.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.tbOutput = new System.Windows.Forms.TextBox();
			this.tbOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
			this.tbOutput.Location = new System.Drawing.Point(8, 8);
			this.tbOutput.Name = "tbOutput";
			this.tbOutput.Size = new System.Drawing.Size(408, 44);
			this.Controls.Add(this.tbOutput);
			// Three columns of keys, 130 wide with 9 between them, in rows 86 apart.
			AddKey("7", 8, 60, 130, new EventHandler(OnNumericKeyClick));
			AddKey("8", 147, 60, 130, new EventHandler(OnNumericKeyClick));
			AddKey("9", 286, 60, 130, new EventHandler(OnNumericKeyClick));
			AddKey("4", 8, 146, 130, new EventHandler(OnNumericKeyClick));
			AddKey("5", 147, 146, 130, new EventHandler(OnNumericKeyClick));
			AddKey("6", 286, 146, 130, new EventHandler(OnNumericKeyClick));
			AddKey("1", 8, 232, 130, new EventHandler(OnNumericKeyClick));
			AddKey("2", 147, 232, 130, new EventHandler(OnNumericKeyClick));
			AddKey("3", 286, 232, 130, new EventHandler(OnNumericKeyClick));
			this.btnePeriod = AddKey(".", 8, 318, 130, new EventHandler(OnNumericKeyClick));
			this.btne0 = AddKey("0", 147, 318, 130, new EventHandler(OnNumericKeyClick));
			this.btneBackspace = AddKey("Backspace", 286, 318, 130, new EventHandler(OnBackspaceClick));
			this.btneClear = AddKey("Clear", 8, 404, 130, new EventHandler(OnClearClick));
			this.btneEnter = AddKey("Enter", 147, 404, 269, new EventHandler(OnEnterClick));
			this.Name = "KeyPanel";
			this.Size = new System.Drawing.Size(424, 496);
			this.Resize += new System.EventHandler(this.OnResize);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Every key is 78 high with a bold 20-point font; the width varies so Enter can span two
		/// columns, 269 = 130 + 9 + 130.
		/// </summary>
		private EnhancedButton AddKey(string text, int x, int y, int width, EventHandler click)
		{
			EnhancedButton key = new EnhancedButton();
			key.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
			key.Location = new System.Drawing.Point(x, y);
			key.Name = "btne" + text;
			key.Size = new System.Drawing.Size(width, 78);
			key.Text = text;
			key.Click += click;
			this.Controls.Add(key);
			_keys.Add(key);
			return key;
		}

		#endregion Windows.Forms code

		#region Events

		/// <summary>
		/// A digit or the period is added to the end of KeypadOutput.
		/// </summary>
		private void OnNumericKeyClick(object sender, EventArgs e)
		{
			// The whole text after the append is reported: with "12" shown, pressing 3 sends
			// "123".
			_output.Text += (sender as EnhancedButton).Text;
			if(NumericKeyPressed != null) NumericKeyPressed(this, new NumInfo(_output.Text));
		}

		private void OnBackspaceClick(object sender, EventArgs e)
		{
			// The length check keeps an empty text from calling Remove with index -1, which would
			// throw; "123" becomes "12".
			if(_output.Text.Length > 0) _output.Text = _output.Text.Remove(_output.Text.Length - 1, 1);
		}

		private void OnClearClick(object sender, EventArgs e)
		{
			_output.Text = "";
		}

		private void OnEnterClick(object sender, EventArgs e)
		{
			// Enter leaves the text untouched and only reports it.
			if(EnterKeyPressed != null) EnterKeyPressed(this, new NumInfo(_output.Text));
		}

		private void OnResize(object sender, EventArgs e)
		{
			_layoutManager.Layout();
		}

		#endregion Events
	}
}
