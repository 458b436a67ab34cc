/*
 * Checks KeyboardPanel: where keys insert into a TextBox or into a target without a caret, what
 * Backspace and Clear do and report, Shift lasting one key against Caps Lock latching over the
 * number row, and keys keeping their proportions as the panel resizes or hides its number row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALVIRIO.Controls;
using Xunit;

public class KeyboardPanelTests
{
    [Fact]
    public void Keys_type_into_the_target_TextBox_at_the_caret_and_are_reported()
    {
        var target = new TextBox { Text = "ac" };
        var panel = new KeyboardPanel(target) { Top = 30 };
        using (UI.Host(target, panel))
        {
            var pressed = new List<char>();
            panel.OnKeyboardButtonPress += (s, data) => pressed.Add(data.Text);
            target.SelectionStart = 1;
            UI.Press(panel, "b", "Space");
            // With the caret at 1 in "ac", b and Space give "ab c" and leave the caret after the
            // space, at 3.
            Assert.Equal("ab c", target.Text);
            Assert.Equal(3, target.SelectionStart);
            // Each key press reports its character, Space as ' '.
            Assert.Equal(new[] { 'b', ' ' }, pressed);
        }
    }

    [Fact]
    public void Keys_add_at_the_end_of_a_target_without_a_caret_and_Backspace_removes_the_last()
    {
        // A Label has no caret, so keys append at its end: "x" becomes "xyz", then Backspace gives
        // "xy".
        var target = new Label { Text = "x" };
        var panel = new KeyboardPanel(target);
        using (UI.Host(panel))
        {
            UI.Press(panel, "y", "z", "Backspace");
            Assert.Equal("xy", target.Text);
        }
    }

    [Fact]
    public void Backspace_deletes_before_the_caret_and_Clear_disables_both_while_empty()
    {
        var panel = new KeyboardPanel();
        using (UI.Host(panel))
        {
            var categories = new List<KeyboardPanel.KeyboardDTO.DataType>();
            panel.OnKeyboardButtonPress += (s, data) => categories.Add(data.DataCategory);
            // The default constructor targets a TextBox of the panel's own, reached through
            // Control.
            var target = (TextBox)panel.Control;
            panel.Text = "abc";
            target.SelectionStart = 2;
            UI.Press(panel, "Backspace");
            Assert.Equal("ac", panel.Text);
            // Backspace deletes the character before the caret, the b of "abc", and moves the
            // caret from 2 to 1.
            Assert.Equal(1, target.SelectionStart);
            UI.Press(panel, "Clear");
            Assert.Equal("", panel.Text);
            Assert.False(UI.Find<EnhancedButton>(panel, "btneClear").Enabled);
            // With the text empty, both Clear and Backspace are disabled.
            Assert.False(UI.Find<EnhancedButton>(panel, "btneBackspace").Enabled);
            // Each of the two presses is reported once, with its own category and in order.
            Assert.Equal(new[] { KeyboardPanel.KeyboardDTO.DataType.Backspace, KeyboardPanel.KeyboardDTO.DataType.Clear }, categories.ToArray());
        }
    }

    [Fact]
    public void Shift_lasts_one_key_and_a_second_press_cancels_it()
    {
        var panel = new KeyboardPanel();
        using (UI.Host(panel))
        {
            var shift = UI.Find<EnhancedButton>(panel, "btneShift");
            UI.Press(panel, "Shift", "Q", "w");
            // Shift affects only the next key: Q comes out upper case, w lower case.
            Assert.Equal("Qw", panel.Text);
            UI.Press(panel, "Shift", "Shift", "a");
            Assert.Equal("Qwa", panel.Text);
            Assert.Equal("q", UI.Find<EnhancedButton>(panel, "btneQ").Text);
            // A second Shift cancels the first, so a stays lower case, the Q key shows q again and
            // Shift is not highlighted yellow.
            Assert.NotEqual(Color.Yellow, shift.BackColor);
        }
    }

    [Fact]
    public void Shift_and_Caps_Lock_show_the_symbols_over_the_number_row_in_keyboard_order()
    {
        var panel = new KeyboardPanel();
        using (UI.Host(panel))
        {
            Func<string> row = () => string.Join(" ", "1234567890".Select(d => UI.Find<EnhancedButton>(panel, "btne" + d).Text));
            UI.Press(panel, "Shift");
            // A caption of "&&" shows one ampersand, since a single & marks a mnemonic in Windows
            // Forms; pressing that key types "&".
            Assert.Equal("! @ # . % - && * ( )", row());
            UI.Press(panel, "&&");
            Assert.Equal("&", panel.Text);
            UI.Press(panel, "Caps Lock");
            // Caps Lock keeps the same symbols and stays yellow until it is pressed again.
            Assert.Equal("! @ # . % - && * ( )", row());
            Assert.Equal(Color.Yellow, UI.Find<EnhancedButton>(panel, "btneCaps").BackColor);
            UI.Press(panel, "Caps Lock");
            Assert.Equal("1 2 3 4 5 6 7 8 9 0", row());
        }
    }

    [Fact]
    public void Keys_keep_their_proportions_when_resized_and_ShowNumbers_toggles_the_number_row()
    {
        var panel = new KeyboardPanel();
        using (UI.Host(panel))
        {
            var q = UI.Find<EnhancedButton>(panel, "btneQ");
            var zero = UI.Find<EnhancedButton>(panel, "btne0");
            var letters = UI.Find<Panel>(panel, "panelLetters");
            Rectangle designedQ = q.Bounds, designedZero = zero.Bounds;

            // 728 by 368 is taken as the designed size (scale 1), so this half size should halve
            // every key's bounds.
            panel.Size = new Size(364, 184);
            AssertNear(designedQ, q.Bounds, 0.5);
            AssertNear(designedZero, zero.Bounds, 0.5);
            panel.Size = new Size(728, 368);
            AssertNear(designedQ, q.Bounds, 1);

            panel.ShowNumbers = false;
            Assert.False(UI.Find<Panel>(panel, "panelNumbers").Visible);
            // Hiding the number row lets the letters panel fill the whole panel and moves Q down.
            Assert.Equal(new Rectangle(0, 0, 728, 368), letters.Bounds);
            Assert.True(q.Top > designedQ.Top);
            panel.ShowNumbers = true;
            Assert.True(UI.Find<Panel>(panel, "panelNumbers").Visible);
            // Showing the row again puts the letters panel back 74 below the top.
            Assert.Equal(74, letters.Top);

            UI.Press(panel, "q");
            // Keys still type after the layout changes.
            Assert.Equal("q", panel.Text);
        }
    }

    /// <summary>
    /// One pixel either way allows for rounding the scaled bounds to whole pixels.
    /// </summary>
    static void AssertNear(Rectangle designed, Rectangle actual, double scale)
    {
        Assert.InRange(actual.X, designed.X * scale - 1, designed.X * scale + 1);
        Assert.InRange(actual.Y, designed.Y * scale - 1, designed.Y * scale + 1);
        Assert.InRange(actual.Width, designed.Width * scale - 1, designed.Width * scale + 1);
        Assert.InRange(actual.Height, designed.Height * scale - 1, designed.Height * scale + 1);
    }
}
