/*
 * Lets a user enter an IPv4 address in four masked three-digit boxes, with dot labels drawn
 * between them. The IP property is the hub: its getter joins the four box texts and its setter
 * splits a dotted string into them, while IPAddress and Text build on it and Text can also resolve
 * host names through DNS. Each box's text change is checked against OctetValueMIN and
 * OctetValueMAX and raises IPAddressChanged. Typing '.' moves focus along a ring of boxes linked
 * through their Tag values. A context-menu item opens an IPResolver dialog whose result is written
 * back through IP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;

namespace JALVIRIO.Controls
{
    [DefaultProperty("IP")]
    [ToolboxBitmap(typeof(IPAddressControl), "Images.IPAddressControl.bmp")]
    public partial class IPAddressControl : UserControl
    {
        #region - Public -
        public IPAddressControl()
        {
            InitializeComponent();
            // The delimiters are placed from the boxes' locations and sizes, so this must run
            // after InitializeComponent has created and positioned them.
            addDelimiters();
            this.OctetValueMAX = 255;

            //Set up the tags of the nodes.
            mtbO1.Tag = mtbO2;
            mtbO2.Tag = mtbO3;
            mtbO3.Tag = mtbO4;
            mtbO4.Tag = mtbO1;
        }

        #region - Events -

        [Browsable(true), Description("Fires when the IP address or Text of the control changes")]
        public event IPAddressChangedHandler IPAddressChanged;

        #endregion

        #endregion

        #region - Properties -

        [Category("Appearance"), Browsable(true),
        DefaultValue(typeof(Color), "LightBlue"),
        Description("The color of the border")]
        public Color BorderColor
        {
            get { return _borderColor; }
            // Invalidate makes OnPaint redraw the border with the new colour.
            set { _borderColor = value; this.Invalidate(); }
        }
        private Color _borderColor = Color.LightBlue;

        [Category("Appearance"), DefaultValue(""), Browsable(true),
        Description("The IP Address this control will display")]
        public string IP
        {
            get
            {
                String ipString = null;

                try
                {
                    // If any box is empty, the texts are joined padded to three characters, so an
                    // empty control yields "   .   .   .   ", which IPAddress.Parse then rejects.
                    if (String.IsNullOrEmpty(mtbO1.Text) || String.IsNullOrEmpty(mtbO2.Text) ||
                        String.IsNullOrEmpty(mtbO3.Text) || String.IsNullOrEmpty(mtbO4.Text))
                    {
                        //The Value is the default value
                        ipString = String.Format("{0}.{1}.{2}.{3}",
                            mtbO1.Text.PadLeft(3, ' '),
                            mtbO2.Text.PadLeft(3, ' '),
                            mtbO3.Text.PadLeft(3, ' '),
                            mtbO4.Text.PadLeft(3, ' '));
                    }
                    else
                    {
                        ipString = String.Format("{0}.{1}.{2}.{3}",
                            int.Parse(mtbO1.Text), int.Parse(mtbO2.Text),
                            int.Parse(mtbO3.Text), int.Parse(mtbO4.Text));
                    }
                }
                catch
                {
                    ipString = String.Format("{0}.{1}.{2}.{3}", 
                        mtbO1.Text.PadLeft(3, ' '), mtbO2.Text.PadLeft(3, ' '), 
                        mtbO3.Text.PadLeft(3, ' '), mtbO4.Text.PadLeft(3, ' '));
                }

                return ipString;
            }

            set
            {
                try
                {
                    // A null or blank value keeps these four empty strings, which clears every
                    // box.
                    String[] ipParts = { "", "", "", "" };
                    if (value != null && value.Trim().Length > 0)
                    {
                        //Lets just be extra nice to localhost people.
                        if (value.ToLower().Trim() == "localhost")
                            value = "127.0.0.1";

                        //Check to make sure we can split it
                        ipParts = value.Split('.');
                        // Only the count of parts is checked here; "1.2.3" or an IPv6 string such
                        // as "::1" throws.
                        if (ipParts.Length != 4) throw new ArgumentException("Unable to set invalid IP address: " + value);
                    }

                    mtbO1.Text = ipParts[0];
                    mtbO2.Text = ipParts[1];
                    mtbO3.Text = ipParts[2];
                    mtbO4.Text = ipParts[3];
                    if (IPAddressChanged != null) IPAddressChanged(this, new EventArgs());
                }
                catch (Exception)
                {
                    // Clears all four boxes before rethrowing, so a failed assignment never leaves
                    // a half-written address.
                    IP = null;
                    throw;
                }
            }
        }

        /// <summary>
        /// Allows you to set and get this control by using an IPAddress
        /// </summary>
        [Browsable(false), Description("The IP Address this control will display")]
        public IPAddress IPAddress
        {
            get 
            { 
                try
                {
                    // Any text the getter returns that is not a valid address, such as a partly
                    // filled control, comes back as IPAddress.None.
                    return IPAddress.Parse(IP);
                }
                catch { return System.Net.IPAddress.None; }
            }
            // The value goes through the IP setter, so an IPv6 address fails its four-part check
            // and throws.
            set { IP = value.ToString(); }
        }

        /// <summary>
        /// The max value allowed for this octet.  Normally use 255 for a mask and 254 for an address
        /// </summary>
        [Category("Behavior"), Browsable(true), DefaultValue(255),
        Description("The maximum value for this octet (usually use 255 for mask, 254 for address)")]
        public int OctetValueMAX { get; set; }

        /// <summary>
        /// The min value allowed for this octet.  Normally use 0 for a mask and 1 for a network
        /// </summary>
        [Category("Behavior"), Browsable(true), DefaultValue(0),
        Description("The minimum value for this octet (usually use 0 for mask, 1 for address)")]
        public int OctetValueMIN { get; set; }

        public override string Text
        {
            get { return IP; }

            set
            {
                try
                {
                    // An address is taken as written and an empty value clears the boxes; only a
                    // name goes to DNS, which gives its first IPv4 address.
                    IPAddress address;
                    // If DNS fails, or the name has no IPv4 address so Array.Find yields null, the
                    // exception reaches the catch, which clears the boxes and rethrows.
                    this.IP = String.IsNullOrWhiteSpace(value) || IPAddress.TryParse(value, out address) ? value :
                        Array.Find(Dns.GetHostAddresses(value), a => a.AddressFamily == AddressFamily.InterNetwork).ToString();
                }
                catch (Exception)
                {
                    IP = null;
                    throw;
                }
            }
        }
        #endregion

        #region - Overrides -

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The coloured border is drawn only when no standard border is in use. A new Pen is
            // created and disposed on every paint.
            if (BorderStyle == System.Windows.Forms.BorderStyle.None)
                using (Pen pen = new Pen(this.BorderColor, 2f))
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Bounds.Width, this.Bounds.Height);
        }

        /// <summary>
        /// Overrides the control-level method; the private OnTextChanged(object, EventArgs)
        /// overload is the separate handler wired to the four boxes.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }
        #endregion

        #region - Events -
        private void OnEnterMTB(object sender, EventArgs e)
        {
            // BeginInvoke defers the selection until the focus change has finished, so the click
            // that focused the box does not reset it.
            this.BeginInvoke(new MethodInvoker(delegate { (sender as MaskedTextBox).SelectAll(); }));
        }

        /// <summary>
        /// when the enter key (a .) is pressed, focus the next text box.
        /// </summary>
        /// <param name="sender">The control that fired this delegate</param>
        /// <param name="e">the Arguments of the key pressed</param>
        private void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            // From the fourth box '.' wraps back to the first through the Tag ring.
            if (e.KeyChar == '.')
                ((sender as MaskedTextBox).Tag as MaskedTextBox).Focus();
        }

        private void OnMainFontChanged(object sender, EventArgs e)
        {
            // Only the family of the first box and the size of the control's font are kept, so a
            // bold or italic style on the control is not passed on.
            Font f = new Font(mtbO1.Font.FontFamily, this.Font.SizeInPoints);
            // This.Controls holds the table and the three dot labels; the boxes sit inside tlpMain
            // and are set in the next loop.
            foreach (Control c in this.Controls)
                c.Font = f;

            foreach (Control c in tlpMain.Controls)
                c.Font = f;

            tlpMain.Location = new Point(1, 2); //override spacing
            // The control is sized to the table plus 4 pixels each way, leaving room for the
            // 2-pixel border OnPaint draws.
            this.Size = new Size(tlpMain.Width + 4, tlpMain.Height + 4);
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            // With the default limits 0 and 255, "300" shows the message. The text is kept as
            // typed and the event still fires.
            int t = int.MinValue;
            MaskedTextBox mtb = (sender as MaskedTextBox);
            // Empty or blank text returns early, so clearing a box raises no IPAddressChanged from
            // this handler.
            if (mtb.Text == null || mtb.Text.Trim().Length == 0)
                return;

            int.TryParse(mtb.Text, out t);
            if (t == int.MinValue || t < OctetValueMIN || t > OctetValueMAX)
                MessageBox.Show(this, "Please only enter numeric values between " + OctetValueMIN.ToString() + " and " +
                    OctetValueMAX.ToString(), "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Error);

            this.fireIPAddressChanged();
        }
        #endregion

        #region - Private -
        private void addDelimiters()
        {
            Label d1 = new Label(), d2 = new Label(), d3 = new Label();
            d1.Text = d2.Text = d3.Text = ".";
            this.Controls.AddRange(new Control[] { d1, d2, d3 });

            // With the designer box height of 17, adjust is (int)6.8 = 6.
            int adjust = (int)(mtbO1.Height * 0.4);
            d1.Show(); d1.AutoSize = true; d1.Enabled = false;
            // Every label uses the first box's width, so with width 33 the dots land at x 37, 79
            // and 121.
            d1.Location = new Point(mtbO1.Location.X + mtbO1.Width, adjust);
            d1.BringToFront();

            d2.Show(); d2.AutoSize = true; d2.Enabled = false;
            d2.Location = new Point(mtbO2.Location.X + mtbO1.Width, adjust);
            d2.BringToFront();

            d3.Show(); d3.AutoSize = true; d3.Enabled = false;
            d3.Location = new Point(mtbO3.Location.X + mtbO1.Width, adjust);
            d3.BringToFront();
        }

        private void fireIPAddressChanged()
        {
            // With no subscribers nothing is raised.
            if (this.IPAddressChanged != null)
                IPAddressChanged(this, new EventArgs());
        }

        private void tsmiResolve_Click(object sender, EventArgs e)
        {
            using (IPResolver resolver = new IPResolver())
            {
                try
                {
                    // A rejected prefill is ignored so the dialog still opens, just without the
                    // current address.
                    resolver.IP = this.IP;
                }
                catch (ArgumentException)
                {
                }

                if (resolver.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Goes through the IP setter, which splits the text into the boxes and raises
                    // IPAddressChanged, or clears them and throws if it is not four parts.
                    this.IP = resolver.IP;
                }
            }
        }
        #endregion
    }
}
