/*
 * Builds one window that shows each control of the library at a fixed spot, then runs the message
 * loop on it. The constructor creates and configures every control first and adds them all to the
 * form in one AddRange call at the end. The text box typed is shared: it sits on the form and is
 * also given to the KeyboardPanel as the control its keys write into, so it has to exist before
 * the panel is built.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using JALVIRIO.Controls;

namespace Example
{
    /// <summary>
    /// A form that holds one of each control of the library.
    /// </summary>
    public class ExampleForm : Form
    {
        public ExampleForm()
        {
            Text = "JALVIRIO.Controls example";
            ClientSize = new Size(1100, 720);

            var button = new EnhancedButton();
            button.Text = "Enhanced Button";
            button.Location = new Point(8, 8);
            button.Size = new Size(200, 50);
            button.PrimaryColor = Color.DeepSkyBlue;
            button.SecondaryColor = Color.DarkBlue;
            button.GradientMode = LinearGradientMode.Vertical;
            button.GradientState = EnhancedButton.GradState.On;
            button.ForeColor = Color.White;
            button.Transition = TransitionEffect.Medium;

            var ip = new IPAddressControl();
            ip.Location = new Point(224, 16);

            var labelTextBox = new LabelTextBox();
            labelTextBox.Label = "Name";
            labelTextBox.Font = new Font("Microsoft Sans Serif", 12F);
            labelTextBox.ShowCheckBox = true;
            labelTextBox.ShowTouchScreenInputs = true;
            labelTextBox.Location = new Point(8, 72);
            labelTextBox.Width = 712;

            var typed = new TextBox();
            typed.Location = new Point(8, 112);
            typed.Width = 728;

            // The panel's keys write into typed; KeyboardPanelTests show them inserting at its
            // caret.
            var keyboard = new KeyboardPanel(typed);
            keyboard.Location = new Point(8, 144);
            // Anchored on all four sides, the panel stretches with the form, and
            // KeyboardPanelTests show its keys keeping their proportions as it resizes.
            keyboard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            var resizePanel = new ResizePanel(new Button { Text = "Resize me", Size = new Size(120, 40) });
            resizePanel.Location = new Point(760, 16);

            var toolBar = new ScrollToolBar();
            toolBar.Location = new Point(920, 16);
            toolBar.ModifySize = true;
            for (int i = 1; i <= 10; i++)
                toolBar.AddedControls.Add(new EnhancedButton { Text = "Tool " + i });

            Controls.AddRange(new Control[] { button, ip, labelTextBox, typed, keyboard, resizePanel, toolBar });
        }

        /// <summary>
        /// Windows Forms needs its UI thread in a single-threaded apartment for dialogs, the
        /// clipboard and drag and drop.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // This has to come before the first control is created, or the controls draw without
            // visual styles.
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
