/*
 * An on-screen keyboard control: clicks on its letter, number and action buttons edit the Text of
 * a target control held in _control, then raise OnKeyboardButtonPress with a KeyboardDTO
 * describing the press. When the target's type is exactly TextBox, characters are inserted at its
 * caret and Backspace removes the character before the caret; any other control has text appended
 * to or trimmed from the end. Caps Lock and Shift both rewrite the button captions between
 * lowercase letters with digits and uppercase letters with symbols, and Shift arms a one-shot
 * change that OnButtonClicked undoes after the next character. Three LayoutManager instances, one
 * for the control and one for each panel, rerun on every Resize.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
	/// <summary>
	/// On-screen keyboard panel that writes its key presses into a target control.
	/// </summary>
	[ToolboxBitmap(typeof(Keyboard),"Images.KeyboardPanel.bmp")]
	public class KeyboardPanel : UserControl
	{
		#region private variables
		/// <summary>
		/// The 26 letter buttons, filled by _SetupArrayLists; btneCaps_Click walks this list to
		/// switch each caption's case.
		/// </summary>
		private ArrayList _letterArray;
		/// <summary>
		/// Number buttons in the order btne0 to btne9, so a button's index is both the digit it
		/// shows and the counter btneCaps_Click uses to pick its symbol.
		/// </summary>
		private ArrayList _numberArray;
		/// <summary>
		/// Backing field for OverrideControl; when true, _ResizePanelFont also pushes the
		/// keyboard's font onto _control.
		/// </summary>
		private bool _overrideControlsFont;
		private EnhancedButton btne0;
		private EnhancedButton btne1;
		private EnhancedButton btne2;
		private EnhancedButton btne3;
		private EnhancedButton btne4;
		private EnhancedButton btne5;
		private EnhancedButton btne6;
		private EnhancedButton btne7;
		private EnhancedButton btne8;
		private EnhancedButton btne9;
		private EnhancedButton btneA;
		private EnhancedButton btneB;
		private EnhancedButton btneBackspace;
		private EnhancedButton btneC;
		private EnhancedButton btneCaps;
		private EnhancedButton btneClear;
		private EnhancedButton btneD;
		private EnhancedButton btneE;
		private EnhancedButton btneF;
		private EnhancedButton btneG;
		private EnhancedButton btneH;
		private EnhancedButton btneI;
		private EnhancedButton btneJ;
		private EnhancedButton btneK;
		private EnhancedButton btneL;
		private EnhancedButton btneM;
		private EnhancedButton btneN;
		private EnhancedButton btneO;
		private EnhancedButton btneP;
		private EnhancedButton btneQ;
		private EnhancedButton btneR;
		private EnhancedButton btneS;
		private EnhancedButton btneShift;
		private EnhancedButton btneSpace;
		private EnhancedButton btneT;
		private EnhancedButton btneU;
		private EnhancedButton btneV;
		private EnhancedButton btneW;
		private EnhancedButton btneX;
		private EnhancedButton btneY;
		private EnhancedButton btneZ;
		/// <summary>
		/// Target whose Text every key edits. The click handlers use it without a null check, so it
		/// must be non-null whenever a button is pressed.
		/// </summary>
		private Control _control = null;
		private LayoutManager _layoutManagerLetters = null;
		private LayoutManager _layoutManagerMain = null;
		private LayoutManager _layoutManagerNumbers = null;
		/// <summary>
		/// Symbol captions shown on the number buttons while letters are uppercase. It must hold
		/// exactly ten entries, because btneCaps_Click indexes it with (x+9)%10 for x from 0 to 9.
		/// </summary>
		private char[] _numArray = new char[]{'!', '@', '#', '.', '%', '-', '&','*','(',')'};
		/// <summary>
		/// Backing field for AutosizeFont; assigning the Font property sets it back to false.
		/// </summary>
		private bool _resizeFont = false;
		/// <summary>
		/// True from a Shift press until the next character key, which reverts the captions and
		/// clears it.
		/// </summary>
		private bool _shiftPushed = false;
		/// <summary>
		/// Backing field for ShowNumbers; _DisplayNumbers reads it to size panelLetters and to show
		/// or hide panelNumbers.
		/// </summary>
		private bool _showNumbers = true;
		private Panel panelRightSpacer;
		private Panel panelLeftSpacer;
		private Panel panelLetters;
		private Panel panelNumbers;
		#endregion private variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// Default constructor, writes to an internal text box.
        /// </summary>
		public KeyboardPanel():this(null)
		{
		}

		/// <summary>
		/// KeyboardPanel Constructor
		/// </summary>
		/// <param name="control"></param>
		public KeyboardPanel(Control control)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			_numberArray = new ArrayList();
			_letterArray = new ArrayList();
			// Must run after InitializeComponent, because the button fields it stores are only
			// created there.
			this._SetupArrayLists();
			_layoutManagerMain = new LayoutManager();
			// The layout managers are set up only after InitializeComponent has placed the panels
			// and buttons they arrange.
			_layoutManagerMain.Setup(this);
			_layoutManagerNumbers = new LayoutManager();
			_layoutManagerNumbers.Setup(panelNumbers);
			_layoutManagerLetters = new LayoutManager();
			_layoutManagerLetters.Setup(panelLetters);

			// With no target supplied, keys go to a TextBox that is never added to Controls, so
			// the typed text is reachable only through the Text property.
			this._control = (control==null)?new TextBox():control;
		}

		#region Public Properties

		/// <summary>
		/// This property controls whether or not the buttons will resize
		/// their font to fit themselves
		/// </summary>
		[Browsable(true),Category("Special Mod's"),
		Description("Set to true if you want the font size to dynamically change to be as large as possible")]
		public bool AutosizeFont 
		{
			get {return this._resizeFont;}
			set 
			{
				this._resizeFont = value;
				// Reapplies the setting to every button at once.
				this._ResizePanelFont();
			}
		}

		/// <summary>
		/// This proerpty allows access to get or set the color of the buttons used on the 
		/// panel.
		/// </summary>
		public Color ButtonColor
		{
			// Reads only btne0's colour; the setter paints every child of both panels.
			get {return this.btne0.BackColor;}
			set {setButtonColor(value);}
		}

		/// <summary>
		/// This property defines the control whose text this keyboard will effect.  
		/// Use this to pass a user defined control from your existing program to the 
		/// panel.
		/// </summary>
		[Browsable(true),Category("Special Mod's"),
		Description("Set to the control whose text property you wish to change")]
		public Control Control 
		{
			get {return this._control;}
			set {this._control = value;}
		}

		/// <summary>
		/// This property allows you a method in case you simply wish to change
		/// it in code.  Alternatively you can use the font bar located on one
		/// of the designer panels.
		/// </summary>
		public Font Font {get{return base.Font;} set{base.Font = value;this._resizeFont = false;this._ResizePanelFont();}}

		/// <summary>
		/// This flag determines whether or not this panel's font will change along
		/// with the font parameters of the control being modified.
		/// </summary>
		[Browsable(true),DefaultValue(false),Category("Special Mod's"),
		Description("Determines whether the font settings of the keyboard should override the passed control's")]
		public bool OverrideControl 
		{
			get{return this._overrideControlsFont;}
			// Reapplies fonts so a change to this flag takes effect on _control immediately.
			set {this._overrideControlsFont = value;this._ResizePanelFont();}
		}

		/// <summary>
		/// This flag allows you to toggle the number panel. Set to false to 
		/// de-activate the number panel.
		/// </summary>
		[Browsable(true),Category("Special Mod's"),
		Description("Set to false if you want to hide the numbers")]
		public bool ShowNumbers
		{
			get{return this._showNumbers;}
			// Rebuilds the layout at once, resizing panelLetters into the space panelNumbers frees
			// or takes.
			set {this._showNumbers = value;this._DisplayNumbers();}
		}

		/// <summary>
		/// This property is a replacement for the Text property in the
		/// base UserControl.  It actually passes through to the Control
		/// property and gets the Text property from it.
		/// </summary>
		[Browsable(true),Category("Special Mod's"),
		Description("Set to the default text of the keyboard panel.  This will be overriden and reset if a new control is assigned as the output")]
		public string Text
		{
			get 
			{
				// Returns an empty string only if Control has been set to null.
				if(_control==null)return "";
				else return this._control.Text;
			}
			set 
			{
				// Setting Text with no target creates a fresh, undisplayed TextBox to hold it.
				if(_control==null)_control=new TextBox();
				this._control.Text = value;
			}
		}
		#endregion Public Properties

		#region Events and Delegates

		/// <summary>
		/// Use this to create a delegate function for the key press events
		/// </summary>
		public delegate void ButtonPress(object sender, KeyboardPanel.KeyboardDTO data);
		/// <summary>
		/// Delegate chain behind OnKeyboardButtonPress; the accessors below replace it as a whole.
		/// </summary>
		private ButtonPress	_buttonPressHandler;
		
		/// <summary>
		/// Use this to create an event handler for the key press button
		/// fire events.  This is used when keys are pressed, and gives you 
		/// a chance to hook in to the events and update data, take control
		/// over the form, or whatever.
		/// </summary>
		public event ButtonPress OnKeyboardButtonPress
		{    
			// Builds the combined delegate from the current chain and swaps it in only if no other
			// thread replaced the field in between; otherwise it rereads and retries.
			add 
			{ 
				ButtonPress orig;
				ButtonPress comp;
				do 
				{ 
					orig = this._buttonPressHandler; 
					comp = System.Threading.Interlocked.CompareExchange(ref this._buttonPressHandler, System.Delegate.Combine(orig, value) as ButtonPress , orig ); 
				}
				while (comp != orig); 
			}
			// Same compare-and-swap retry loop as add, using Delegate.Remove.
			remove 
			{
				ButtonPress orig;
				ButtonPress comp;
				do 
				{ 
					orig = this._buttonPressHandler; 
					comp = System.Threading.Interlocked.CompareExchange(ref this._buttonPressHandler, System.Delegate.Remove(orig, value) as ButtonPress , orig ); 
				}
				while (comp != orig);
			}
		}

        /// <summary>
        /// This method fires key press events to the delegate triggering and passes back the specified enumerated type
        /// </summary>
        /// <param name="dt"></param>
		private void FireKeyboardButtonPress(KeyboardPanel.KeyboardDTO.DataType dt)
		{
			// Raising the event with no subscribers does nothing.
			if(_buttonPressHandler!=null)
			{
				_buttonPressHandler(this,new KeyboardDTO(dt));
			}
		}

        /// <summary>
        /// Fires a key press event for the given character.
        /// </summary>
        /// <param name="character"></param>
        private void FireKeyboardButtonPress(char character)
		{
			if(_buttonPressHandler!=null)
			{
				_buttonPressHandler(this,new KeyboardDTO(character));
			}
		}

        /// <summary>
        /// Fires a key press event for the given one-character string.
        /// </summary>
        /// <param name="character"></param>
        private void FireKeyboardButtonPress(string character)
		{
			if(_buttonPressHandler!=null)
			{
				// Convert.ToChar throws unless the string holds exactly one character, which is
				// why OnButtonClicked turns the "&&" caption into "&" before calling this.
				_buttonPressHandler(this,new KeyboardDTO(character));
			}
		}

        /// <summary>
        /// Fires a key press event with the given data.
        /// </summary>
        /// <param name="data"></param>
        private void FireKeyboardButtonPress(KeyboardPanel.KeyboardDTO data)
		{
			if(_buttonPressHandler!=null)
			{
				_buttonPressHandler(this, data);
			}
		}


		#endregion Events and Delegates

		#region Public classes
		/// <summary>
		/// This class is utilitized by the KeyboardPanel user control and provides
		/// information about the keys pressed and what type of key was pressed.
		/// </summary>
		public class KeyboardDTO
		{
			#region Enumerated Data
			/// <summary>
			/// Enumerated data type value which helps to indicate what the user pressed.
			/// </summary>
			public enum DataType {Text,Clear,Backspace};
			#endregion Enumerated Data

			#region Private variables
			/// <summary>
			/// Defaults to Text, so the char and string constructors describe text keys; the
			/// DataType constructor leaves the character as '\0'.
			/// </summary>
			private DataType _dataType=DataType.Text;
			char _text = '\0';
			#endregion Private variables

			#region Constructors

            /// <summary>
            /// Overloaded constructor.
            /// </summary>
            /// <param name="text"></param>
			public KeyboardDTO (char text)
			{
				this._text = text;
			}

            /// <summary>
            /// Overloaded constructor
            /// </summary>
            /// <param name="text"></param>
			public KeyboardDTO(string text)
			{
				// Throws for a null string or one that is not exactly one character long.
				this._text = Convert.ToChar(text);
			}

            /// <summary>
            /// Overloaded constructor
            /// </summary>
            /// <param name="dataType"></param>
			public KeyboardDTO(DataType dataType)
			{
				// Used for Clear and Backspace, which carry no character.
				this._dataType = dataType;
			}
			#endregion Constructors

			#region Public Properties

			/// <summary>
			/// This property returns the category of button press.  Whether the key belongs
			/// to letters or numbers, etc.
			/// </summary>
			public DataType DataCategory
			{
				get {return this._dataType;}
				set {this._dataType = value;}
			}


			/// <summary>
			/// This property is used to retrieve the actual characacter that was pressed
			/// if the pressed key belonged to our numbers or letters.  
			/// </summary>
			public char Text
			{
				get {return this._text;}
				set {this._text = value;}
			}
			#endregion Public Properties
		}
		#endregion Public classes

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer component container only on an explicit Dispose; base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Dispose

		#region Windows.Forms auto-gen code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btneQ = new JALVIRIO.Controls.EnhancedButton();
			this.btneW = new JALVIRIO.Controls.EnhancedButton();
			this.btneE = new JALVIRIO.Controls.EnhancedButton();
			this.btneR = new JALVIRIO.Controls.EnhancedButton();
			this.btneT = new JALVIRIO.Controls.EnhancedButton();
			this.btneY = new JALVIRIO.Controls.EnhancedButton();
			this.btneU = new JALVIRIO.Controls.EnhancedButton();
			this.btneI = new JALVIRIO.Controls.EnhancedButton();
			this.btneO = new JALVIRIO.Controls.EnhancedButton();
			this.btneP = new JALVIRIO.Controls.EnhancedButton();
			this.btneL = new JALVIRIO.Controls.EnhancedButton();
			this.btneK = new JALVIRIO.Controls.EnhancedButton();
			this.btneJ = new JALVIRIO.Controls.EnhancedButton();
			this.btneH = new JALVIRIO.Controls.EnhancedButton();
			this.btneG = new JALVIRIO.Controls.EnhancedButton();
			this.btneF = new JALVIRIO.Controls.EnhancedButton();
			this.btneD = new JALVIRIO.Controls.EnhancedButton();
			this.btneS = new JALVIRIO.Controls.EnhancedButton();
			this.btneA = new JALVIRIO.Controls.EnhancedButton();
			this.btneM = new JALVIRIO.Controls.EnhancedButton();
			this.btneN = new JALVIRIO.Controls.EnhancedButton();
			this.btneB = new JALVIRIO.Controls.EnhancedButton();
			this.btneV = new JALVIRIO.Controls.EnhancedButton();
			this.btneC = new JALVIRIO.Controls.EnhancedButton();
			this.btneX = new JALVIRIO.Controls.EnhancedButton();
			this.btneSpace = new JALVIRIO.Controls.EnhancedButton();
			this.btneZ = new JALVIRIO.Controls.EnhancedButton();
			this.panelLetters = new System.Windows.Forms.Panel();
			this.panelLeftSpacer = new System.Windows.Forms.Panel();
			this.btneClear = new JALVIRIO.Controls.EnhancedButton();
			this.btneShift = new JALVIRIO.Controls.EnhancedButton();
			this.btneCaps = new JALVIRIO.Controls.EnhancedButton();
			this.btneBackspace = new JALVIRIO.Controls.EnhancedButton();
			this.panelRightSpacer = new System.Windows.Forms.Panel();
			this.panelNumbers = new System.Windows.Forms.Panel();
			this.btne7 = new JALVIRIO.Controls.EnhancedButton();
			this.btne5 = new JALVIRIO.Controls.EnhancedButton();
			this.btne4 = new JALVIRIO.Controls.EnhancedButton();
			this.btne2 = new JALVIRIO.Controls.EnhancedButton();
			this.btne1 = new JALVIRIO.Controls.EnhancedButton();
			this.btne3 = new JALVIRIO.Controls.EnhancedButton();
			this.btne6 = new JALVIRIO.Controls.EnhancedButton();
			this.btne8 = new JALVIRIO.Controls.EnhancedButton();
			this.btne9 = new JALVIRIO.Controls.EnhancedButton();
			this.btne0 = new JALVIRIO.Controls.EnhancedButton();
			this.panelLetters.SuspendLayout();
			this.panelNumbers.SuspendLayout();
			this.SuspendLayout();
			//
			// btneQ
			//
            this.btneQ.Enableable = true;
			this.btneQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneQ.Location = new System.Drawing.Point(10, 9);
			this.btneQ.Name = "btneQ";
			this.btneQ.ResizeFont = false;
			this.btneQ.Size = new System.Drawing.Size(60, 60);
			this.btneQ.TabIndex = 0;
			this.btneQ.Text = "q";
			this.btneQ.Transition = TransitionEffect.None;
			this.btneQ.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneW
			//
            this.btneW.Enableable = true;
			this.btneW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneW.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneW.Location = new System.Drawing.Point(82, 9);
			this.btneW.Name = "btneW";
			this.btneW.ResizeFont = false;
			this.btneW.Size = new System.Drawing.Size(60, 60);
			this.btneW.TabIndex = 1;
			this.btneW.Text = "w";
			this.btneW.Transition = TransitionEffect.None;
			this.btneW.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneE
			//
            this.btneE.Enableable = true;
			this.btneE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneE.Location = new System.Drawing.Point(154, 9);
			this.btneE.Name = "btneE";
			this.btneE.ResizeFont = false;
			this.btneE.Size = new System.Drawing.Size(60, 60);
			this.btneE.TabIndex = 2;
			this.btneE.Text = "e";
			this.btneE.Transition = TransitionEffect.None;
			this.btneE.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneR
			//
            this.btneR.Enableable = true;
			this.btneR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneR.Location = new System.Drawing.Point(226, 9);
			this.btneR.Name = "btneR";
			this.btneR.ResizeFont = false;
			this.btneR.Size = new System.Drawing.Size(60, 60);
			this.btneR.TabIndex = 3;
			this.btneR.Text = "r";
			this.btneR.Transition = TransitionEffect.None;
			this.btneR.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneT
			//
            this.btneT.Enableable = true;
			this.btneT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneT.Location = new System.Drawing.Point(298, 9);
			this.btneT.Name = "btneT";
			this.btneT.ResizeFont = false;
			this.btneT.Size = new System.Drawing.Size(60, 60);
			this.btneT.TabIndex = 4;
			this.btneT.Text = "t";
			this.btneT.Transition = TransitionEffect.None;
			this.btneT.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneY
			//
            this.btneY.Enableable = true;
			this.btneY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneY.Location = new System.Drawing.Point(370, 9);
			this.btneY.Name = "btneY";
			this.btneY.ResizeFont = false;
			this.btneY.Size = new System.Drawing.Size(60, 60);
			this.btneY.TabIndex = 5;
			this.btneY.Text = "y";
			this.btneY.Transition = TransitionEffect.None;
			this.btneY.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneU
			//
            this.btneU.Enableable = true;
			this.btneU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneU.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneU.Location = new System.Drawing.Point(442, 9);
			this.btneU.Name = "btneU";
			this.btneU.ResizeFont = false;
			this.btneU.Size = new System.Drawing.Size(60, 60);
			this.btneU.TabIndex = 6;
			this.btneU.Text = "u";
			this.btneU.Transition = TransitionEffect.None;
			this.btneU.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneI
			//
            this.btneI.Enableable = true;
			this.btneI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneI.Location = new System.Drawing.Point(514, 9);
			this.btneI.Name = "btneI";
			this.btneI.ResizeFont = false;
			this.btneI.Size = new System.Drawing.Size(60, 60);
			this.btneI.TabIndex = 7;
			this.btneI.Text = "i";
			this.btneI.Transition = TransitionEffect.None;
			this.btneI.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneO
			//
            this.btneO.Enableable = true;
			this.btneO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneO.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneO.Location = new System.Drawing.Point(586, 9);
			this.btneO.Name = "btneO";
			this.btneO.ResizeFont = false;
			this.btneO.Size = new System.Drawing.Size(60, 60);
			this.btneO.TabIndex = 8;
			this.btneO.Text = "o";
			this.btneO.Transition = TransitionEffect.None;
			this.btneO.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneP
			//
            this.btneP.Enableable = true;
			this.btneP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneP.Location = new System.Drawing.Point(658, 9);
			this.btneP.Name = "btneP";
			this.btneP.ResizeFont = false;
			this.btneP.Size = new System.Drawing.Size(60, 60);
			this.btneP.TabIndex = 9;
			this.btneP.Text = "p";
			this.btneP.Transition = TransitionEffect.None;
			this.btneP.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneL
			//
            this.btneL.Enableable = true;
			this.btneL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneL.Location = new System.Drawing.Point(622, 81);
			this.btneL.Name = "btneL";
			this.btneL.ResizeFont = false;
			this.btneL.Size = new System.Drawing.Size(60, 60);
			this.btneL.TabIndex = 18;
			this.btneL.Text = "l";
			this.btneL.Transition = TransitionEffect.None;
			this.btneL.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneK
			//
            this.btneK.Enableable = true;
			this.btneK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneK.Location = new System.Drawing.Point(550, 81);
			this.btneK.Name = "btneK";
			this.btneK.ResizeFont = false;
			this.btneK.Size = new System.Drawing.Size(60, 60);
			this.btneK.TabIndex = 17;
			this.btneK.Text = "k";
			this.btneK.Transition = TransitionEffect.None;
			this.btneK.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneJ
			//
            this.btneJ.Enableable = true;
			this.btneJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneJ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneJ.Location = new System.Drawing.Point(478, 81);
			this.btneJ.Name = "btneJ";
			this.btneJ.ResizeFont = false;
			this.btneJ.Size = new System.Drawing.Size(60, 60);
			this.btneJ.TabIndex = 16;
			this.btneJ.Text = "j";
			this.btneJ.Transition = TransitionEffect.None;
			this.btneJ.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneH
			//
            this.btneH.Enableable = true;
			this.btneH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneH.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneH.Location = new System.Drawing.Point(406, 81);
			this.btneH.Name = "btneH";
			this.btneH.ResizeFont = false;
			this.btneH.Size = new System.Drawing.Size(60, 60);
			this.btneH.TabIndex = 15;
			this.btneH.Text = "h";
			this.btneH.Transition = TransitionEffect.None;
			this.btneH.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneG
			//
            this.btneG.Enableable = true;
			this.btneG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneG.Location = new System.Drawing.Point(334, 81);
			this.btneG.Name = "btneG";
			this.btneG.ResizeFont = false;
			this.btneG.Size = new System.Drawing.Size(60, 60);
			this.btneG.TabIndex = 14;
			this.btneG.Text = "g";
			this.btneG.Transition = TransitionEffect.None;
			this.btneG.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneF
			//
            this.btneF.Enableable = true;
			this.btneF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneF.Location = new System.Drawing.Point(262, 81);
			this.btneF.Name = "btneF";
			this.btneF.ResizeFont = false;
			this.btneF.Size = new System.Drawing.Size(60, 60);
			this.btneF.TabIndex = 13;
			this.btneF.Text = "f";
			this.btneF.Transition = TransitionEffect.None;
			this.btneF.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneD
			//
            this.btneD.Enableable = true;
			this.btneD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneD.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneD.Location = new System.Drawing.Point(190, 81);
			this.btneD.Name = "btneD";
			this.btneD.ResizeFont = false;
            this.btneD.Size = new System.Drawing.Size(60, 60);
			this.btneD.TabIndex = 12;
			this.btneD.Text = "d";
			this.btneD.Transition = TransitionEffect.None;
			this.btneD.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneS
			//
            this.btneS.Enableable = true;
			this.btneS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneS.Location = new System.Drawing.Point(118, 81);
			this.btneS.Name = "btneS";
			this.btneS.ResizeFont = false;
			this.btneS.Size = new System.Drawing.Size(60, 60);
			this.btneS.TabIndex = 11;
			this.btneS.Text = "s";
			this.btneS.Transition = TransitionEffect.None;
			this.btneS.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneA
			//
            this.btneA.Enableable = true;
			this.btneA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneA.Location = new System.Drawing.Point(46, 81);
			this.btneA.Name = "btneA";
			this.btneA.ResizeFont = false;
			this.btneA.Size = new System.Drawing.Size(60, 60);
			this.btneA.TabIndex = 10;
			this.btneA.Text = "a";
			this.btneA.Transition = TransitionEffect.None;
			this.btneA.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneM
			//
            this.btneM.Enableable = true;
			this.btneM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneM.Location = new System.Drawing.Point(550, 153);
			this.btneM.Name = "btneM";
			this.btneM.ResizeFont = false;
			this.btneM.Size = new System.Drawing.Size(60, 60);
			this.btneM.TabIndex = 25;
			this.btneM.Text = "m";
			this.btneM.Transition = TransitionEffect.None;
			this.btneM.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneN
			//
            this.btneN.Enableable = true;
			this.btneN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneN.Location = new System.Drawing.Point(478, 153);
			this.btneN.Name = "btneN";
			this.btneN.ResizeFont = false;
			this.btneN.Size = new System.Drawing.Size(60, 60);
			this.btneN.TabIndex = 24;
			this.btneN.Text = "n";
			this.btneN.Transition = TransitionEffect.None;
			this.btneN.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneB
			//
            this.btneB.Enableable = true;
			this.btneB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneB.Location = new System.Drawing.Point(406, 153);
			this.btneB.Name = "btneB";
			this.btneB.ResizeFont = false;
			this.btneB.Size = new System.Drawing.Size(60, 60);
			this.btneB.TabIndex = 23;
			this.btneB.Text = "b";
			this.btneB.Transition = TransitionEffect.None;
			this.btneB.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneV
			//
            this.btneV.Enableable = true;
			this.btneV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneV.Location = new System.Drawing.Point(334, 153);
			this.btneV.Name = "btneV";
			this.btneV.ResizeFont = false;
			this.btneV.Size = new System.Drawing.Size(60, 60);
			this.btneV.TabIndex = 22;
			this.btneV.Text = "v";
			this.btneV.Transition = TransitionEffect.None;
			this.btneV.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneC
			//
            this.btneC.Enableable = true;
			this.btneC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneC.Location = new System.Drawing.Point(262, 153);
			this.btneC.Name = "btneC";
			this.btneC.ResizeFont = false;
			this.btneC.Size = new System.Drawing.Size(60, 60);
			this.btneC.TabIndex = 21;
			this.btneC.Text = "c";
			this.btneC.Transition = TransitionEffect.None;
			this.btneC.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneX
			//
            this.btneX.Enableable = true;
			this.btneX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneX.Location = new System.Drawing.Point(190, 153);
			this.btneX.Name = "btneX";
			this.btneX.ResizeFont = false;
			this.btneX.Size = new System.Drawing.Size(60, 60);
			this.btneX.TabIndex = 20;
			this.btneX.Text = "x";
			this.btneX.Transition = TransitionEffect.None;
			this.btneX.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btneSpace
			//
            this.btneSpace.Enableable = true;
			this.btneSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneSpace.Location = new System.Drawing.Point(192, 225);
			this.btneSpace.Name = "btneSpace";
			this.btneSpace.ResizeFont = false;
			this.btneSpace.Size = new System.Drawing.Size(344, 60);
			this.btneSpace.TabIndex = 26;
			this.btneSpace.Text = "Space";
			this.btneSpace.Transition = TransitionEffect.None;
			this.btneSpace.Click += new System.EventHandler(this.OnActionButtonClick);
			//
			// btneZ
			//
            this.btneZ.Enableable = true;
			this.btneZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btneZ.Location = new System.Drawing.Point(118, 153);
			this.btneZ.Name = "btneZ";
			this.btneZ.ResizeFont = false;
			this.btneZ.Size = new System.Drawing.Size(60, 60);
			this.btneZ.TabIndex = 19;
			this.btneZ.Text = "z";
			this.btneZ.Transition = TransitionEffect.None;
			this.btneZ.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// panelLetters
			//
			this.panelLetters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelLetters.Controls.Add(this.panelLeftSpacer);
			this.panelLetters.Controls.Add(this.btneClear);
			this.panelLetters.Controls.Add(this.btneShift);
			this.panelLetters.Controls.Add(this.btneCaps);
			this.panelLetters.Controls.Add(this.btneV);
			this.panelLetters.Controls.Add(this.btneC);
			this.panelLetters.Controls.Add(this.btneX);
			this.panelLetters.Controls.Add(this.btneSpace);
			this.panelLetters.Controls.Add(this.btneZ);
			this.panelLetters.Controls.Add(this.btneQ);
			this.panelLetters.Controls.Add(this.btneW);
			this.panelLetters.Controls.Add(this.btneR);
			this.panelLetters.Controls.Add(this.btneT);
			this.panelLetters.Controls.Add(this.btneE);
			this.panelLetters.Controls.Add(this.btneY);
			this.panelLetters.Controls.Add(this.btneU);
			this.panelLetters.Controls.Add(this.btneI);
			this.panelLetters.Controls.Add(this.btneO);
			this.panelLetters.Controls.Add(this.btneP);
			this.panelLetters.Controls.Add(this.btneL);
			this.panelLetters.Controls.Add(this.btneK);
			this.panelLetters.Controls.Add(this.btneJ);
			this.panelLetters.Controls.Add(this.btneH);
			this.panelLetters.Controls.Add(this.btneG);
			this.panelLetters.Controls.Add(this.btneF);
			this.panelLetters.Controls.Add(this.btneD);
			this.panelLetters.Controls.Add(this.btneS);
			this.panelLetters.Controls.Add(this.btneA);
			this.panelLetters.Controls.Add(this.btneM);
			this.panelLetters.Controls.Add(this.btneN);
			this.panelLetters.Controls.Add(this.btneB);
			this.panelLetters.Controls.Add(this.btneBackspace);
			this.panelLetters.Controls.Add(this.panelRightSpacer);
			this.panelLetters.Location = new System.Drawing.Point(0, 72);
			this.panelLetters.Name = "panelLetters";
			this.panelLetters.Size = new System.Drawing.Size(728, 296);
			this.panelLetters.TabIndex = 27;
			//
			// panelLeftSpacer
			//
			this.panelLeftSpacer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelLeftSpacer.Location = new System.Drawing.Point(10, 81);
			this.panelLeftSpacer.Name = "panelLeftSpacer";
			this.panelLeftSpacer.Size = new System.Drawing.Size(24, 60);
			this.panelLeftSpacer.TabIndex = 32;
			//
			// btneClear
			//
            this.btneClear.Enableable = true;
			this.btneClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneClear.Location = new System.Drawing.Point(10, 225);
			this.btneClear.Name = "btneClear";
			this.btneClear.ResizeFont = false;
			this.btneClear.Size = new System.Drawing.Size(168, 60);
			this.btneClear.TabIndex = 30;
			this.btneClear.Text = "Clear";
			this.btneClear.Transition = TransitionEffect.None;
			this.btneClear.Click += new System.EventHandler(this.OnActionButtonClick);
			//
			// btneShift
			//
            this.btneShift.Enableable = true;
			this.btneShift.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneShift.Location = new System.Drawing.Point(622, 153);
			this.btneShift.Name = "btneShift";
			this.btneShift.ResizeFont = false;
			this.btneShift.Size = new System.Drawing.Size(96, 60);
			this.btneShift.TabIndex = 28;
			this.btneShift.Text = "Shift";
			this.btneShift.Transition = TransitionEffect.None;
			this.btneShift.Click += new System.EventHandler(this.btneShift_Click);
			//
			// btneCaps
			//
            this.btneCaps.Enableable = true;
			this.btneCaps.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneCaps.Location = new System.Drawing.Point(10, 153);
			this.btneCaps.Name = "btneCaps";
			this.btneCaps.ResizeFont = false;
			this.btneCaps.Size = new System.Drawing.Size(96, 60);
			this.btneCaps.TabIndex = 27;
			this.btneCaps.Text = "Caps Lock";
			this.btneCaps.Transition = TransitionEffect.None;
			this.btneCaps.Click += new System.EventHandler(this.btneCaps_Click);
			//
			// btneBackspace
			//
            this.btneBackspace.Enableable = true;
			this.btneBackspace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btneBackspace.Location = new System.Drawing.Point(550, 225);
			this.btneBackspace.Name = "btneBackspace";
			this.btneBackspace.ResizeFont = false;
			this.btneBackspace.Size = new System.Drawing.Size(168, 60);
			this.btneBackspace.TabIndex = 29;
			this.btneBackspace.Text = "Backspace";
			this.btneBackspace.Transition = TransitionEffect.None;
			this.btneBackspace.Click += new System.EventHandler(this.OnActionButtonClick);
			//
			// panelRightSpacer
			//
			this.panelRightSpacer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelRightSpacer.Location = new System.Drawing.Point(694, 80);
			this.panelRightSpacer.Name = "panelRightSpacer";
			this.panelRightSpacer.Size = new System.Drawing.Size(24, 60);
			this.panelRightSpacer.TabIndex = 31;
			//
			// panelNumbers
			//
			this.panelNumbers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelNumbers.Controls.Add(this.btne7);
			this.panelNumbers.Controls.Add(this.btne5);
			this.panelNumbers.Controls.Add(this.btne4);
			this.panelNumbers.Controls.Add(this.btne2);
			this.panelNumbers.Controls.Add(this.btne1);
			this.panelNumbers.Controls.Add(this.btne3);
			this.panelNumbers.Controls.Add(this.btne6);
			this.panelNumbers.Controls.Add(this.btne8);
			this.panelNumbers.Controls.Add(this.btne9);
			this.panelNumbers.Controls.Add(this.btne0);
			this.panelNumbers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelNumbers.Location = new System.Drawing.Point(0, 0);
			this.panelNumbers.Name = "panelNumbers";
			this.panelNumbers.Size = new System.Drawing.Size(728, 74);
			this.panelNumbers.TabIndex = 28;
			//
			// btne7
			//
            this.btne7.Enableable = true;
			this.btne7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne7.Location = new System.Drawing.Point(442, 6);
			this.btne7.Name = "btne7";
			this.btne7.ResizeFont = false;
			this.btne7.Size = new System.Drawing.Size(60, 60);
			this.btne7.TabIndex = 33;
			this.btne7.Text = "7";
			this.btne7.Transition = TransitionEffect.None;
			this.btne7.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne5
			//
            this.btne5.Enableable = true;
			this.btne5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne5.Location = new System.Drawing.Point(298, 6);
			this.btne5.Name = "btne5";
			this.btne5.ResizeFont = false;
			this.btne5.Size = new System.Drawing.Size(60, 60);
			this.btne5.TabIndex = 31;
			this.btne5.Text = "5";
			this.btne5.Transition = TransitionEffect.None;
			this.btne5.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne4
			//
            this.btne4.Enableable = true;
			this.btne4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne4.Location = new System.Drawing.Point(226, 6);
			this.btne4.Name = "btne4";
			this.btne4.ResizeFont = false;
			this.btne4.Size = new System.Drawing.Size(60, 60);
			this.btne4.TabIndex = 30;
			this.btne4.Text = "4";
			this.btne4.Transition = TransitionEffect.None;
			this.btne4.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne2
			//
            this.btne2.Enableable = true;
			this.btne2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne2.Location = new System.Drawing.Point(82, 6);
			this.btne2.Name = "btne2";
			this.btne2.ResizeFont = false;
			this.btne2.Size = new System.Drawing.Size(60, 60);
			this.btne2.TabIndex = 28;
			this.btne2.Text = "2";
			this.btne2.Transition = TransitionEffect.None;
			this.btne2.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne1
			//
            this.btne1.Enableable = true;
			this.btne1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne1.Location = new System.Drawing.Point(10, 6);
			this.btne1.Name = "btne1";
			this.btne1.ResizeFont = false;
			this.btne1.Size = new System.Drawing.Size(60, 60);
			this.btne1.TabIndex = 27;
			this.btne1.Text = "1";
			this.btne1.Transition = TransitionEffect.None;
			this.btne1.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne3
			//
            this.btne3.Enableable = true;
			this.btne3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne3.Location = new System.Drawing.Point(154, 6);
			this.btne3.Name = "btne3";
			this.btne3.ResizeFont = false;
			this.btne3.Size = new System.Drawing.Size(60, 60);
			this.btne3.TabIndex = 29;
			this.btne3.Text = "3";
			this.btne3.Transition = TransitionEffect.None;
			this.btne3.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne6
			//
            this.btne6.Enableable = true;
			this.btne6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne6.Location = new System.Drawing.Point(370, 6);
			this.btne6.Name = "btne6";
			this.btne6.ResizeFont = false;
			this.btne6.Size = new System.Drawing.Size(60, 60);
			this.btne6.TabIndex = 32;
			this.btne6.Text = "6";
			this.btne6.Transition = TransitionEffect.None;
			this.btne6.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne8
			//
            this.btne8.Enableable = true;
			this.btne8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne8.Location = new System.Drawing.Point(514, 6);
			this.btne8.Name = "btne8";
			this.btne8.ResizeFont = false;
			this.btne8.Size = new System.Drawing.Size(60, 60);
			this.btne8.TabIndex = 34;
			this.btne8.Text = "8";
			this.btne8.Transition = TransitionEffect.None;
			this.btne8.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne9
			//
            this.btne9.Enableable = true;
			this.btne9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne9.Location = new System.Drawing.Point(586, 6);
			this.btne9.Name = "btne9";
			this.btne9.ResizeFont = false;
			this.btne9.Size = new System.Drawing.Size(60, 60);
			this.btne9.TabIndex = 35;
			this.btne9.Text = "9";
			this.btne9.Transition = TransitionEffect.None;
			this.btne9.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// btne0
			//
            this.btne0.Enableable = true;
			this.btne0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btne0.Location = new System.Drawing.Point(658, 6);
			this.btne0.Name = "btne0";
			this.btne0.ResizeFont = false;
			this.btne0.Size = new System.Drawing.Size(60, 60);
			this.btne0.TabIndex = 36;
			this.btne0.Text = "0";
			this.btne0.Transition = TransitionEffect.None;
			this.btne0.Click += new System.EventHandler(this.OnButtonClicked);
			//
			// KeyboardPanel
			//
			this.Controls.Add(this.panelNumbers);
			this.Controls.Add(this.panelLetters);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Location = new System.Drawing.Point(300, 300);
			this.Name = "KeyboardPanel";
			this.Size = new System.Drawing.Size(728, 368);
			this.Resize += new System.EventHandler(this.OnResize);
			this.panelLetters.ResumeLayout(false);
			this.panelNumbers.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows.Forms auto-gen code

		#region Events

        /// <summary>
        /// When the action buttons are pressed, this handles the
        /// evil logic needed to figure out what action needs to be performed and 
        /// what to do with the text and how to fire the events.
        /// </summary>
        /// <param name="sender">Button of action clicked</param>
        /// <param name="e">Event handler, unused</param>
		private void OnActionButtonClick(object sender, System.EventArgs e)
		{
			// Dispatches on the button caption, so renaming the Clear, Backspace or Space captions
			// would make this switch ignore those buttons.
			EnhancedButton button = sender as EnhancedButton;
			switch(button.Text)
			{
				case "Clear":
					// Clearing leaves nothing to delete, so both editing buttons are disabled
					// until a character or space is entered.
					_control.Text = "";
					btneBackspace.Enabled=false;
					btneClear.Enabled=false;
					FireKeyboardButtonPress(KeyboardDTO.DataType.Clear);
					break;
				case "Backspace":
					// Nothing is removed from empty text, but the Backspace event still fires
					// below.
					if(_control.Text.Length>0)
					{
						// An exact type match, so a subclass of TextBox falls through to the
						// trim-from-end path.
						if(_control.GetType()==typeof(TextBox))
						{
							// Example: Text "abc" with caret 2 removes index 1, giving "ac" with
							// caret 1. With the caret at 0 nothing changes.
							if(((TextBox)_control).SelectionStart>0)
							{
								// The caret position is saved first so it can be restored after
								// Text is replaced.
								int l =((TextBox)_control).SelectionStart;
								_control.Text = _control.Text.Remove(((TextBox)_control).SelectionStart-1,1);
								((TextBox)_control).SelectionStart = l-1;
							}
						}
						else
						{  
							// Non-TextBox targets have no caret, so the last character is removed.
							_control.Text = _control.Text.Remove(_control.Text.Length-1,1);
						}
					}
					// Once the text is empty, both editing buttons are disabled.
					if(_control.Text.Length==0) 
					{
						btneBackspace.Enabled=false;
						btneClear.Enabled=false;
					}
					FireKeyboardButtonPress(KeyboardDTO.DataType.Backspace);
					break;
				case ("Space"):
					// Example: Text "ab" with caret 1 becomes "a b" with caret 2.
					if(_control.GetType()==typeof(TextBox))
					{
						int l =((TextBox)_control).SelectionStart;
						_control.Text = _control.Text.Insert(((TextBox)_control).SelectionStart," ");
						((TextBox)_control).SelectionStart = l+1;
					}
					else 
					{
						// Non-TextBox targets get the space appended.
						_control.Text+=" ";
					}
					// There is now text to delete, so both editing buttons are enabled.
					btneBackspace.Enabled = true ;btneClear.Enabled=true;
					FireKeyboardButtonPress(' ');
					break;
			}
		}

        /// <summary>
        /// When a user clicks on any of the number and letter buttons, this method takes the
        /// text from the button and takes care of performing the event overhead of passing what
        /// was clicked back to the triggering class, and taking care of putting the bits into the
        /// right output object.  User_controls by default do not have a text parameter, so this method
        /// takes care of opening the control parameter, and inserting text into that control if that control
        /// is defined, and if not it appends to the end.  All text must go through this method in order for our
        /// user control to work correctly, so we are having to dynamically update the control with every press...not
        /// very performance friendly, but works rather well for dinky little form controls.
        /// </summary>
        /// <param name="sender">Button clicked</param>
        /// <param name="e">arguments</param>
		private void OnButtonClicked(object sender, System.EventArgs e)
		{
			// The caption is the character typed, so uppercase letters and symbols come from
			// captions that btneCaps_Click has rewritten.
			string text = (sender as EnhancedButton).Text;
			// The '&' key's caption is "&&" because a single ampersand would be taken as a
			// mnemonic marker; the literal character is what gets inserted.
			if(text=="&&")text="&";
			btneBackspace.Enabled=true;btneClear.Enabled=true;
			if(_control.GetType()==typeof(TextBox))
			{
				int l = ((TextBox)_control).SelectionStart ;
				// The caret advances by one, which holds because every caption here is a single
				// character.
				_control.Text = _control.Text.Insert(((TextBox)_control).SelectionStart,text);
				((TextBox)_control).SelectionStart = l + 1 ;
			}
			else 
			{
				_control.Text += text;
			}
			// Subscribers are notified only after the target's Text has been updated.
			FireKeyboardButtonPress(text);
			// One-shot Shift: calling btneCaps_Click with a null sender flips the captions back
			// without touching the Caps Lock highlight, and the Shift button takes btneQ's colour
			// again.
			if(_shiftPushed)
			{
				btneCaps_Click(null,null);
				btneShift.BackColor = btneQ.BackColor;
				_shiftPushed=false;
			}
		}

        /// <summary>
        /// This method recalls the layout managers to perform their magic.  
        /// There are three layout managers.  One for the master panel, one for the letters panel, and one
        /// for the number panel.  They can all resize themselves independently and intelligently without the
        /// need for intervention.
        /// </summary>
        /// <param name="sender">Whoever dispatched the resize event</param>
        /// <param name="e">Unused event handler args</param>
		private void OnResize(object sender, System.EventArgs e)
		{
			// The control's own manager runs first, then the manager for each panel.
			this._layoutManagerMain.Layout();
			this._layoutManagerLetters.Layout();
			this._layoutManagerNumbers.Layout();
		}
		#endregion Events

		#region Private Methods
		/// <summary>
		/// This shows or hides the number panel by resizing the letters panel
		/// </summary>
		private void _DisplayNumbers()
		{
			// Every child is dropped from the old manager and the manager is discarded, so the new
			// manager's Setup sees the panels' new geometry.
			foreach(Control c in this.Controls)
				_layoutManagerMain.Remove(c);
			_layoutManagerMain = null;
			// Example: at the designed 728x368 with panelNumbers 74 high, hiding gives
			// panelLetters 728x368 at (0,0), and showing gives 728x294 at (0,74).
			if(!_showNumbers)
			{
				panelLetters.Location = new Point(0,0);
				panelLetters.Size = this.Size;
			}
			else
			{
				panelLetters.Size = new Size(this.Width,this.Height-panelNumbers.Size.Height);
				panelLetters.Location = new Point(0,panelNumbers.Size.Height);
			}
			panelNumbers.Visible = _showNumbers;
			_layoutManagerMain = new LayoutManager();
			_layoutManagerMain.Setup(this);
			// Forces a full layout pass with the rebuilt main manager.
			this.OnResize(null,null);
		}

		/// <summary>
		/// Applies the font settings to all buttons and, if requested, to the target control.
		/// </summary>
		private void _ResizePanelFont()
		{
			EnhancedButton b = null;
			// Buttons sit inside the two panels, so three loops are needed: the control's direct
			// children and each panel's children.
			foreach(Control c in this.Controls)
			{
				b = c as EnhancedButton;
				if (b != null) 
				{
					b.ResizeFont = _resizeFont;
				}
			}
			foreach(Control c in panelLetters.Controls)
			{
				b = c as EnhancedButton;
				if (b != null) 
				{
					b.ResizeFont = _resizeFont;
				}
			}
			foreach(Control c in panelNumbers.Controls)
			{
				b = c as EnhancedButton;
				if (b != null) 
				{
					b.ResizeFont = _resizeFont;
				}
			}
			// With autosizing off, every button gets the control's font.
			if(!_resizeFont)
			{
				foreach(Control c in this.Controls)
				{
					b = c as EnhancedButton;
					if (b != null)
					{
						b.Font = this.Font;
					}
				}
				foreach(Control c in panelLetters.Controls)
				{
					b = c as EnhancedButton;
					if (b != null) 
					{
						b.Font = this.Font;
					}
				}
				foreach(Control c in panelNumbers.Controls)
				{
					b = c as EnhancedButton;
					if (b != null) 
					{
						b.Font = this.Font;
					}
				}
				// The target follows the keyboard's font only when OverrideControl is set; when
				// autosizing, the else branch copies btneQ's current font instead.
				if (_control!=null &&_overrideControlsFont)_control.Font = this.Font;
			}
			else if (_control!=null &&_overrideControlsFont)_control.Font = this.btneQ.Font;
		}
	
		/// <summary>
		/// Since our creators liked to use control arrays, we are forced to 
		/// use large arrays to emulate the same thing.  Yes, there are
		/// sorts of arrays, but a hash table reference is just as uglee.  Instead
		/// we make two local arraylists to hold references to our controls.  
		/// It stinks we can't use the indexing features, but hey, 
		/// this is the way we were provided them. So we add the letter
		/// and number arrays to the panels and modify them to move letters and numbers
		/// around.  How cute.
		/// </summary>
		private void _SetupArrayLists()
		{
			// Letter order does not matter to btneCaps_Click, but the number list below must start
			// with btne0.
			_letterArray.Add(this.btneQ);
			_letterArray.Add(this.btneW);
			_letterArray.Add(this.btneE);
			_letterArray.Add(this.btneR);
			_letterArray.Add(this.btneT);
			_letterArray.Add(this.btneY);
			_letterArray.Add(this.btneU);
			_letterArray.Add(this.btneI);
			_letterArray.Add(this.btneO);
			_letterArray.Add(this.btneP);
			_letterArray.Add(this.btneA);
			_letterArray.Add(this.btneS);
			_letterArray.Add(this.btneD);
			_letterArray.Add(this.btneF);
			_letterArray.Add(this.btneG);
			_letterArray.Add(this.btneH);
			_letterArray.Add(this.btneJ);
			_letterArray.Add(this.btneK);
			_letterArray.Add(this.btneL);
			_letterArray.Add(this.btneZ);
			_letterArray.Add(this.btneX);
			_letterArray.Add(this.btneC);
			_letterArray.Add(this.btneV);
			_letterArray.Add(this.btneB);
			_letterArray.Add(this.btneN);
			_letterArray.Add(this.btneM);
			// The index of each entry is the digit it shows, so btne0 must be added first.
			_numberArray.Add(this.btne0);
			_numberArray.Add(this.btne1);
			_numberArray.Add(this.btne2);
			_numberArray.Add(this.btne3);
			_numberArray.Add(this.btne4);
			_numberArray.Add(this.btne5);
			_numberArray.Add(this.btne6);
			_numberArray.Add(this.btne7);
			_numberArray.Add(this.btne8);
			_numberArray.Add(this.btne9);
		}
        // event handler
        private void btneCaps_Click(object sender, System.EventArgs e) 
		{
			// Counts number buttons as they are visited; it doubles as the digit to restore.
			int x = 0;
			// A null sender means a call from Shift handling, which must not toggle the Caps Lock
			// highlight.
			if(sender!=null)
			{
				if(btneCaps.BackColor==Color.Yellow)
					btneCaps.BackColor = this.panelLetters.BackColor;
				else btneCaps.BackColor=Color.Yellow;
			}
			// The current case is read from btneQ's caption rather than a flag, so Caps Lock and
			// Shift share state through the captions themselves.
			if(btneQ.Text=="q")
			{
				foreach(object o in _letterArray)
				{
					EnhancedButton b = (EnhancedButton)o;
					b.Text = b.Text.ToUpper();
				}
				foreach(object o in _numberArray)
				{
					EnhancedButton b = (EnhancedButton)o;
					// _numArray is in keyboard order (keys 1 to 9, then 0), while _numberArray
					// starts with btne0. So btne0 takes the last entry ')', btne1 shows '!', and
					// so on. Reordering either list changes which key gets which symbol.
					b.Text = _numArray[(x+9)%10].ToString();
					// Example: at x=7 (btne7) the index is 16%10=6, which is '&', so the caption
					// becomes "&&" to display a literal ampersand.
					if(_numArray[(x+9)%10]=='&')b.Text='&'+b.Text;
					x++;
				}
			}
			else 
			{
				foreach(object o in _letterArray)
				{
					EnhancedButton b = (EnhancedButton)o;
					b.Text = b.Text.ToLower();
				}
				foreach(object o in _numberArray)
				{
					EnhancedButton b = (EnhancedButton)o;
					// Restores the digits: the x-th button, btne0 first, shows x.
					b.Text = x.ToString();
					x++;
				}
			}
		}

		/// <summary>
		/// If Caps Lock is already on, Shift flips the captions to lowercase, so only the next
		/// letter is typed lowercase before OnButtonClicked flips them back.
		/// </summary>
		private void btneShift_Click(object sender, System.EventArgs e) 
		{
			// The old highlight is read before the captions flip. Pressing Shift a second time
			// flips them back, removes the highlight and cancels the pending shift.
			bool shiftPushed = false;
			if(btneShift.BackColor==Color.Yellow)shiftPushed=true;
			btneCaps_Click(null,null); 
			// _shiftPushed is armed only when this press turns the highlight on.
			_shiftPushed=!shiftPushed;
			if(!shiftPushed)
				btneShift.BackColor = Color.Yellow;
			else btneShift.BackColor = this.panelLetters.BackColor;
		}
		/// <summary>
		/// This sets the button colors
		/// </summary>
		/// <param name="value"></param>
		private void setButtonColor(Color value)
		{
			// Paints every child of the panels, including the action buttons and the spacer
			// panels, not only the character keys.
			foreach(Control c in panelLetters.Controls)
			{
				
				c.BackColor = value;
			}
			foreach(Control c in panelNumbers.Controls)
			{
				c.BackColor = value;
			}
		}
		#endregion Private Methods
	}
}
