/*
 * Extends the WinForms Button with an optional linear-gradient background, a grey gradient while
 * disabled, a shaded press animation and optional font fitting. Each gradient property setter
 * calls UpdateGradient, which uses setGradient to rebuild a bitmap into BackgroundImage on the UI
 * thread once a handle exists. OnHandleCreated and OnResize repeat that rebuild. OnResize also
 * lays out the caption rectangle and, like OnTextChanged, calls SetMaxFont, which steps the font
 * size down until the text fits. A click first runs DoTransition, which paints frames straight to
 * the screen fading from a dark shade toward BackColor, and only then raises Click. Most members
 * swallow their own exceptions, so a failure stops that member silently instead of reaching the
 * caller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
    [DefaultProperty("Text")]
    [ToolboxBitmapAttribute(typeof(EnhancedButton), "Images.EnhancedButton.bmp")]
    public class EnhancedButton : Button
    {
        #region Properties

        private const int DEFAULT_SIZE = 18;
        private const string FONT_TYPE = "Arial";
        /// <summary>
        /// Lower bound in points. Once the shrinking search in SetMaxFont drops below it, the font
        /// settles at this size and the search stops.
        /// </summary>
        private const int MIN_FONT_SIZE = 2;
        /// <summary>
        /// Margin in pixels that SetMaxFont keeps free on both width and height. A 112-pixel-wide
        /// button leaves 97 pixels for each line.
        /// </summary>
        private const int TXT_SPACING = 15;
        /// <summary>
        /// Padding in pixels taken off every side of the client area in OnResize. It is also the
        /// gap between the image square and the caption.
        /// </summary>
        private readonly int TEXTINSET = 4;
        /// <summary>
        /// The image the caller set through BackgroundBitmap. setGradient puts it back into
        /// BackgroundImage on every rebuild and never disposes it.
        /// </summary>
        private Image _backgroundBitmap;
        /// <summary>
        /// The rectangle paintButton draws the text into, recomputed on each resize.
        /// </summary>
        private Rectangle _captionArea;

        private bool _enableable = true;
        /// <summary>
        /// Shared by TextAlign and paintButton. It is created in the constructor and disposed in
        /// Dispose.
        /// </summary>
        private StringFormat _format;
        private Rectangle _imageArea;
        /// <summary>
        /// DoTransition casts this to int to get the number of fade steps.
        /// </summary>
        private TransitionEffect _iterations = TransitionEffect.None;
        private bool _resizeFont = false;
        /// <summary>
        /// Only stored and returned. Nothing in this class reads it.
        /// </summary>
        private bool _state = true;
        private Container components = null;

        #region Background Gradient code

        [Browsable(true)]
        [Description("Select the mode of the gradient you wish to use")]
        public LinearGradientMode GradientMode
        {
            get { return _gradientMode; }
            set
            {
                _gradientMode = value;
                // Every gradient setter rebuilds the bitmap at once. Setting all four in a row, as
                // EnhancedButton_EnabledChanged does, builds it up to four times.
                UpdateGradient();
            }
        }

        [Browsable(true)]
        [Description("Primary Gradient Color ('Background Color')")]
        public Color PrimaryColor
        {
            get { return _primaryColor; }
            set
            {
                _primaryColor = value;
                UpdateGradient();
            }
        }

        [Browsable(true)]
        [Description("Secondary Gradient Color ('Background Color')")]
        public Color SecondaryColor
        {
            get { return _secondaryColor; }
            set
            {
                _secondaryColor = value;
                UpdateGradient();
            }
        }

        [Browsable(true)]
        [Description("Enable Gradient (overwrites the background image with a gradient bitmap)")]
        public GradState GradientState
        {
            get { return _gstate; }
            set
            {
                // With Off, only BackgroundBitmap remains as the background. With On, a generated
                // gradient bitmap replaces it on screen.
                _gstate = value;
                UpdateGradient();
            }
        }

        #endregion

        #endregion

        public EnhancedButton()
        {
            try
            {
                // This call is required by the Windows.Forms Form Designer.
                InitializeComponent();

                // Add any constructor code after InitializeComponent call
                EnabledChanged += EnhancedButton_EnabledChanged;
                // Centred on both axes, which matches the base MiddleCenter default until
                // TextAlign is set.
                _format = new StringFormat();
                _format.Alignment = StringAlignment.Center;
                _format.LineAlignment = StringAlignment.Center;
                Transition = TransitionEffect.None;

                // Clearing Opaque makes the background get painted. Clearing Selectable stops the
                // control from receiving focus.
                SetStyle(ControlStyles.Opaque | ControlStyles.Selectable, false);

                // Enabled is true here, so the saved fields, whose initializers match the live
                // defaults, are copied back through the setters. No handle exists yet, so
                // setGradient only resets BackgroundImage and returns.
                EnhancedButton_EnabledChanged(null, null);
            }
            catch (Exception)
            {
            }
        }

        #region Overload Properties

        [Browsable(true)]
        [Description("The background image to use (this will turn off the gradient)"), Category("Appearance")]
        [DefaultValue(typeof (Image), "none")]
        public Image BackgroundBitmap
        {
            // While the gradient is on, this returns the generated gradient bitmap, not the image
            // that was stored.
            get { return BackgroundImage; }
            set
            {
                try
                {
                    // GradientState is set to Off after the image is stored, which rebuilds the
                    // background through UpdateGradient.
                    _backgroundBitmap = value;
                    // Turning the gradient back On later paints over this image. The image stays
                    // stored and returns at the next Off.
                    GradientState = GradState.Off;
                }
                catch (Exception)
                {
                }
            }
        }

        [Browsable(false)]
        public new Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set
            {
                base.BackgroundImage = value;
                // Repaints so a new background shows at once. setGradient depends on this whenever
                // it swaps images.
                Invalidate();
            }
        }

        [Browsable(true)]
        [Description(
            "Set to true if you want to this button to be marked / depressed when clicked on (think ResizeToolbar control)"
            )]
        [Category("Special Mod's")]
        public bool Enableable
        {
            get { return _enableable; }
            set { _enableable = value; }
        }

        [Browsable(true)]
        [Description("Set to true if you want the font to automatically resize to fill button.")]
        [Category("Special Mod's")]
        public bool ResizeFont
        {
            get { return _resizeFont; }
            set
            {
                _resizeFont = value;
                SetMaxFont();
            }
        }

        [Browsable(true)]
        [Description("This is a value that can be used externally to save a true/false state")]
        [Category("Special Mod's")]
        public bool State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// This is overridden to update the StringFormat when the TextAlign changes
        /// </summary>
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set
            {
                try
                {
                    base.TextAlign = value;

                    // Maps each ContentAlignment to a horizontal Alignment and a vertical
                    // LineAlignment. Near means left or top, and Far means right or bottom.
                    switch (value)
                    {
                        case ContentAlignment.TopLeft:
                            _format.Alignment = StringAlignment.Near;
                            _format.LineAlignment = StringAlignment.Near;
                            break;
                        case ContentAlignment.TopCenter:
                            _format.Alignment = StringAlignment.Center;
                            _format.LineAlignment = StringAlignment.Near;
                            break;
                        case ContentAlignment.TopRight:
                            _format.Alignment = StringAlignment.Far;
                            _format.LineAlignment = StringAlignment.Near;
                            break;
                        case ContentAlignment.MiddleLeft:
                            _format.Alignment = StringAlignment.Near;
                            _format.LineAlignment = StringAlignment.Center;
                            break;
                        case ContentAlignment.MiddleCenter:
                            _format.Alignment = StringAlignment.Center;
                            _format.LineAlignment = StringAlignment.Center;
                            break;
                        case ContentAlignment.MiddleRight:
                            _format.Alignment = StringAlignment.Far;
                            _format.LineAlignment = StringAlignment.Center;
                            break;
                        case ContentAlignment.BottomLeft:
                            _format.Alignment = StringAlignment.Near;
                            _format.LineAlignment = StringAlignment.Far;
                            break;
                        case ContentAlignment.BottomCenter:
                            _format.Alignment = StringAlignment.Center;
                            _format.LineAlignment = StringAlignment.Far;
                            break;
                        case ContentAlignment.BottomRight:
                            _format.Alignment = StringAlignment.Far;
                            _format.LineAlignment = StringAlignment.Far;
                            break;
                        // Values outside the nine named alignments fall back to centred text.
                        default:
                            _format.Alignment = StringAlignment.Center;
                            _format.LineAlignment = StringAlignment.Center;
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        [Browsable(true)]
        [Description("The amount of transition effects to add (shading applied for feedback on a button press).")]
        [Category("Special Mod's")]
        public TransitionEffect Transition
        {
            get { return _iterations; }
            // Only stored here. DoTransition reads it on each click.
            set { _iterations = value; }
        }

        #endregion Overload Properties

        /// <summary>
        /// Programmatically "Click" the button
        /// </summary>
        public void ClickMe()
        {
            try
            {
                // Goes through the OnClick override, so the fade plays first. Unlike a user click,
                // an exception from a Click handler is caught here and not passed on.
                OnClick(new EventArgs());
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Make sure our StringFormat is disposed
                try
                {
                    // Disposed whether or not disposing is true. The inner catch lets base.Dispose
                    // still run if this throws.
                    _format.Dispose();
                }
                catch
                {
                }

                // Make sure our components are disposed
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }

                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        protected override void OnClick(EventArgs e)
        {
            try
            {
                // The animation runs before base.OnClick, so Click handlers start only after the
                // shading has finished. Invalidate then restores the normal look. base.OnClick
                // stays outside the catch, so an exception from a Click handler reaches the caller.
                DoTransition();
                Invalidate();
            }
            catch (Exception)
            {
            }
            base.OnClick(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            try
            {
                base.OnHandleCreated(e);
                // setGradient draws nothing until a handle exists, so this first rebuild after
                // handle creation makes a gradient that was set earlier appear.
                UpdateGradient();
            }
            catch (Exception)
            {
            }
        }

        protected override void OnResize(EventArgs e)
        {
            try
            {             
                base.OnResize(e);
                // For a 112x40 button the region is (4,4) with size 104x32.
                Rectangle region = Rectangle.Inflate(ClientRectangle, -TEXTINSET, -TEXTINSET);
                if (Image != null)
                {
                    // A square as tall as the region sits at its left edge. In the example it is
                    // (4,4,32,32), so the caption starts at x = 40 and is 108 - 40 = 68 pixels
                    // wide.
                    _imageArea = new Rectangle(region.Location, new Size(region.Height, region.Height));

                    var point = new Point(_imageArea.Right + TEXTINSET, region.Y);
                    var size = new Size(region.Right - point.X, region.Height);

                    _captionArea = new Rectangle(point, size);
                }
                else
                {
                    // With no image, the caption uses the whole inset region.
                    _captionArea = region;
                }
                // The font is fitted first, and then the gradient bitmap is rebuilt at the new
                // size.
                SetMaxFont();
                UpdateGradient();
            }
            catch (Exception)
            {
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            try
            {
                base.OnTextChanged(e);
                // New text can need a different fitted size, but only when ResizeFont is on.
                SetMaxFont();
            }
            catch (Exception)
            {
            }
        }

        private void DoTransition()
        {
            try
            {
                // The darkest frame of the fade is derived from BackColor.
                Color mDep = ControlPaint.DarkDark(BackColor);
                // If that dark shade is less than 0.1 brighter than ForeColor, a lightened
                // ForeColor is used so the text stays readable. For example, a dark shade of
                // brightness 0.15 with ForeColor 0.1 takes the lightened colour.
                Color mFore = mDep.GetBrightness() < .1 + ForeColor.GetBrightness() ? ControlPaint.LightLight(ForeColor) : ForeColor;
                float iter = (int) _iterations;
                float r = mDep.R;
                float g = mDep.G;
                float b = mDep.B;
                // Per-step change of each channel. For example, dark R = 50, BackColor R = 200 and
                // 5 steps give rDelta = 30.
                float rDelta = (BackColor.R - r)/iter;
                float gDelta = (BackColor.G - g)/iter;
                float bDelta = (BackColor.B - b)/iter;

                // Pre-draw the first tick
                using (Graphics graph = CreateGraphics())
                {
                    // The first frame is drawn straight to the screen at the full dark shade, with
                    // a sunken border.
                    paintButton(graph, mDep, mFore, Border3DStyle.Sunken);
                }

                using (var buffer = new Bitmap(ClientRectangle.Width, ClientRectangle.Height))
                {
                    // Frames run from 1 to iter-1, so they never reach BackColor. With the numbers
                    // above, R goes 80, 110, 140, 170, and the Invalidate in OnClick restores the
                    // normal look. If iter is 0 or 1, only the first frame is shown.
                    for (int i = 1; i < iter; i++)
                    {
                        using (Graphics gBitmap = Graphics.FromImage(buffer))
                        {
                            // Each frame is rendered completely into the off-screen bitmap, then
                            // copied to the screen in one DrawImage call.
                            paintButton(gBitmap, Color.FromArgb((int) (r + i*rDelta), (int) (g + i*gDelta), (int) (b + i*bDelta)), mFore,
                                        Border3DStyle.Sunken);
                        }

                        //Give it some time to be seen!
                        Thread.Sleep(12);
                        // The UI thread sleeps about 12 ms per frame, so n steps delay Click by
                        // roughly 12*(n-1) ms. Because no paint messages are handled meanwhile,
                        // frames go through CreateGraphics.
                        using (Graphics graph = CreateGraphics())
                        {
                            graph.DrawImage(buffer, 0, 0);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        private void EnhancedButton_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-enabling restores the settings saved when the button was disabled. Any
                // gradient property changed while disabled is overwritten here.
                if (Enabled)
                {
                    GradientMode = _gradientModeSAVED;
                    PrimaryColor = _primaryColorSAVED;
                    SecondaryColor = _secondaryColorSAVED;
                    GradientState = _gstateSAVED;
                }
                else
                {
                    // The live settings are saved before the grey gradient overwrites them.
                    _gradientModeSAVED = GradientMode;
                    _primaryColorSAVED = PrimaryColor;
                    _secondaryColorSAVED = SecondaryColor;
                    _gstateSAVED = GradientState;
                    // The disabled look is forced on: a grey-to-pale backward-diagonal gradient,
                    // whatever GradientState was before.
                    GradientMode = LinearGradientMode.BackwardDiagonal;
                    PrimaryColor = Color.FromArgb(133, 133, 133);
                    SecondaryColor = Color.FromArgb(240, 248, 255);
                    GradientState = GradState.On;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Name = "UserControl1";
            Size = new Size(112, 40);
        }

        /// <summary>
        /// Determines the maximum font size for the current Text
        /// that can fit in the current Size of the button.
        /// </summary>
        private void SetMaxFont()
        {
            try
            {
                // With ResizeFont off this does nothing, so turning it off keeps the last fitted
                // font.
                if (!_resizeFont)
                    return;
                // The search is skipped while the parent form is minimized.
                if ((TopLevelControl != null) && ((TopLevelControl as Form).WindowState == FormWindowState.Minimized))
                    return;
                int width = ClientSize.Width;
                int height = ClientSize.Height;
                var whitespace = new char[] {' '};
                // Line breaks become spaces so that words are measured one at a time. Repeated
                // spaces produce empty entries that measure near zero width.
                string[] words = Text.Replace(Environment.NewLine, " ").Split(whitespace);
                double maxDimension = Math.Sqrt(width*width + height*height);
                // The starting size is 16% of the client diagonal. For 112x40 that is sqrt(14144)
                // ≈ 118.9, giving about 19 points.
                var fontSize = (float) (maxDimension*0.16);
                var stringDims = new SizeF();
                Font maxFont = Font;

                int textHeight = 0;
                int max_width = width - TXT_SPACING;

                float lineWidth = 0;
                string temp = "";

                using (Graphics graph = CreateGraphics())
                {
                    // Keeps the current family and style and changes only the size, in points.
                    maxFont = new Font(Font.FontFamily.GetName(0), fontSize, Font.Style, GraphicsUnit.Point);

                    for (int i = 0; i < words.Length; i++)
                    {
                        // Below the floor, the text stays unwrapped at MIN_FONT_SIZE.
                        if (fontSize < MIN_FONT_SIZE)
                        {
                            fontSize = MIN_FONT_SIZE;
                            maxFont.Dispose();
                            maxFont = new Font(Font.FontFamily.GetName(0), fontSize, Font.Style, GraphicsUnit.Point);
                            temp = Text;
                            break;
                        }
                        stringDims = graph.MeasureString(words[i], maxFont);
                        if (i == 0)
                        {
                            textHeight = (int) stringDims.Height;
                        }

                        lineWidth += stringDims.Width;
                        
                        // Words are placed greedily. A word that pushes the running width to
                        // max_width starts a new line, and that line's height is added.
                        if (lineWidth >= max_width)
                        {
                            temp = temp + Environment.NewLine + words[i];
                            textHeight += (int) stringDims.Height;
                            lineWidth = stringDims.Width;
                        }
                        else
                        {
                            if (i == 0)
                            {
                                temp = words[i];
                            }
                            else
                            {
                                temp = temp + " " + words[i];
                            }
                        }

                        // If one word is too wide, one line is too tall, or the wrapped block is
                        // too tall, the size drops by 1 point. Setting i = -1 restarts the loop at
                        // word 0 after the increment.
                        if (stringDims.Width >= max_width || (int)stringDims.Height > height - TXT_SPACING || textHeight > height - TXT_SPACING)
                        {
                            fontSize--;
                            textHeight = 0;
                            lineWidth = 0;
                            i = -1;

                            temp = "";
                            maxFont.Dispose();
                            maxFont = new Font(Font.FontFamily.GetName(0), fontSize, Font.Style, GraphicsUnit.Point);
                        }
                    }
                }
       
                // The font is replaced whenever the search runs, even if the starting size already
                // fits.
                Font = maxFont;
            }
            catch (Exception)
            {
            }
        }

        private void UpdateGradient()
        {
            try
            {
                // Switching Off first resets the background to BackgroundBitmap, and then a fresh
                // gradient is built on top.
                if (GradientState == GradState.On)
                {
                    setGradient(GradState.Off);
                    setGradient(GradState.On);
                }
                else
                    setGradient(GradState.Off);
            }
            catch (Exception)
            {
            }
        }

        private Point getImageLocation()
        {
            try
            {
                // The centred offset and the right-or-bottom offset, both clamped at 0. For width
                // 112 and a 32-pixel image these are 40 and 80, so MiddleRight puts the image at x
                // = 80.
                int max_x = ClientRectangle.Width/2 - Image.Width/2;
                max_x = max_x > 0 ? max_x : 0;
                int min_x = ClientRectangle.Width - Image.Width;
                min_x = min_x > 0 ? min_x : 0;

                int max_y = ClientRectangle.Height/2 - Image.Height/2;
                max_y = max_y > 0 ? max_y : 0;
                int min_y = ClientRectangle.Height - Image.Height;
                min_y = min_y > 0 ? min_y : 0;

                switch (ImageAlign)
                {
                    case ContentAlignment.BottomCenter:
                        return new Point(max_x, min_y);

                    case ContentAlignment.BottomLeft:
                        return new Point(0, min_y);

                    case ContentAlignment.BottomRight:
                        return new Point(min_x, min_y);

                    case ContentAlignment.MiddleCenter:
                        return new Point(max_x, max_y);

                    case ContentAlignment.MiddleLeft:
                        return new Point(0, max_y);

                    case ContentAlignment.MiddleRight:
                        return new Point(min_x, max_y);

                    case ContentAlignment.TopCenter:
                        return new Point(max_x, 0);

                    case ContentAlignment.TopLeft:
                        return new Point(0, 0);

                    case ContentAlignment.TopRight:
                        return new Point(min_x, 0);

                    // Alignments that are not listed fall back to the top-left corner.
                    default:
                        return new Point(0, 0);
                }
            }
            catch (Exception)
            {
            }

            // Reached only if a step above throws, for example when Image is null.
            return new Point(0, 0);
        }

        /// <summary>
        /// Used only by DoTransition. Normal painting is left to the base Button. It fills with the
        /// given colour, draws a 3D border, the image and then the caption in _captionArea.
        /// </summary>
        private void paintButton(Graphics g, Color background, Color foreground, Border3DStyle borderStyle)
        {
            try
            {
                using (var backBrush = new SolidBrush(background))
                {
                    g.FillRectangle(backBrush, ClientRectangle);
                }

                ControlPaint.DrawBorder3D(g, ClientRectangle, borderStyle);

                if (Image != null)
                {
                    g.DrawImage(Image, getImageLocation());
                }

                using (var textBrush = new SolidBrush(foreground))
                {
                    g.DrawString(Text, Font, textBrush, _captionArea, _format);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets setGradient re-run itself on the UI thread through BeginInvoke.
        /// </summary>
        private delegate void SetGradientDelegate(GradState state);

        #region Pseudo Private Class

        /// <summary>
        /// Two-valued switch read by setGradient and set through GradientState.
        /// </summary>
        public enum GradState
        {
            On,
            Off
        };

        #endregion

        #region Pseudo Private Vars

        private LinearGradientMode _gradientMode = LinearGradientMode.BackwardDiagonal;
        private Color _primaryColor = Color.DeepSkyBlue;
        private Color _secondaryColor = Color.DarkBlue;
        private GradState _gstate = GradState.Off;

        /// <summary>
        /// Hold the live gradient settings while the button is disabled and the grey gradient is
        /// shown.
        /// </summary>
        private LinearGradientMode _gradientModeSAVED = LinearGradientMode.BackwardDiagonal;
        private Color _primaryColorSAVED = Color.DeepSkyBlue;
        private Color _secondaryColorSAVED = Color.DarkBlue;
        private GradState _gstateSAVED = GradState.Off;

        #endregion

        #region Private Methods

        private void setGradient(GradState state)
        {
            try
            {
                // Calls from other threads are queued to the UI thread and return at once. The
                // branch below reads the GradientState property, so the state argument only
                // travels through BeginInvoke.
                if (InvokeRequired)
                {
                    BeginInvoke(new SetGradientDelegate(setGradient), state);
                    return;
                }

                // This puts back the caller's BackgroundBitmap, or none, before the gradient state
                // is checked, so a gradient bitmap is only kept while the gradient is on.
                Image oldBackground = BackgroundImage;
                BackgroundImage = _backgroundBitmap;

                // Ensure that the handle is created before attempting to draw to the graphics object
                if (!IsHandleCreated)
                    return;

                // Reached only once a handle exists. The Off path stops after restoring the stored
                // image.
                if (GradientState == GradState.On)
                {
                    // A zero client dimension is replaced by 10, so the bitmap always has a valid
                    // size.
                    int width = ClientSize.Width == 0 ? 10 : ClientSize.Width;
                    int height = ClientSize.Height == 0 ? 10 : ClientSize.Height;
                    Bitmap bgBitmap;
                    using (Graphics screen = CreateGraphics())
                        bgBitmap = new Bitmap(width, height, screen);
                    using (Graphics gBitmap = Graphics.FromImage(bgBitmap))
                    {
                        // SourceCopy writes the gradient pixels as they are instead of blending
                        // them with the bitmap's initial contents.
                        gBitmap.CompositingMode = CompositingMode.SourceCopy;
                        gBitmap.CompositingQuality = CompositingQuality.GammaCorrected;
                        var area = new Rectangle(0, 0, bgBitmap.Width, bgBitmap.Height);
                        using (Brush gradient = new LinearGradientBrush(area, PrimaryColor, SecondaryColor, GradientMode))
                        {
                            gBitmap.FillRectangle(gradient, area);
                        }
                    }
                    try
                    {
                        // Disposes the gradient bitmap from the previous rebuild. It never
                        // disposes the caller's BackgroundBitmap.
                        if (oldBackground != null && oldBackground != _backgroundBitmap)
                            oldBackground.Dispose();
                    }
                    catch
                    {
                    }
                    BackgroundImage = bgBitmap;
                }

                // Repaints for both states, so the new background shows immediately.
                Invalidate();
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
