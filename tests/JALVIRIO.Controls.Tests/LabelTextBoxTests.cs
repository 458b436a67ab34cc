/*
 * Exercises the LabelTextBox field and its two pop-up editors, Keyboard and KeyPanelModal, by
 * hosting the field on a shown form and pressing its buttons. Each dialog test arms UI.OnDialog
 * before the press that opens the modal dialog, so the timer-driven action runs inside the
 * dialog's modal loop and answers it. The tests check that OK or Enter copies the typed text into
 * the field and raises TextValueChanged, that Cancel leaves the field as it was, and that the text
 * box width follows the label, check box and touch-input buttons.
 */
using System.Windows.Forms;
using JALVIRIO.Controls;
using Xunit;

public class LabelTextBoxTests
{
    [Fact]
    public void Keyboard_button_opens_the_keyboard_and_OK_puts_the_typed_text_in_the_field()
    {
        var field = new LabelTextBox { Label = "Name" };
        using (UI.Host(field))
        {
            string raised = null, caption = null;
            field.TextValueChanged += (s, e) => raised = e.Text;
            // Armed before the Keyboard press below, because that press blocks in ShowDialog until
            // the dialog closes; the timer action then reads the caption, types and answers it.
            UI.OnDialog<Keyboard>(keyboard =>
            {
                caption = ((Form)keyboard).Text;
                UI.Press(keyboard, "h", "i", "OK");
            });
            UI.Press(field, "Keyboard");
            Assert.Equal("Name", caption);
            Assert.Equal("hi", field.Text);
            Assert.Equal("hi", raised);
        }
    }

    [Fact]
    public void Keyboard_starts_with_the_fields_text_and_Cancel_leaves_the_field()
    {
        var field = new LabelTextBox { Text = "old" };
        using (UI.Host(field))
        {
            string shown = null;
            UI.OnDialog<Keyboard>(keyboard =>
            {
                UI.Press(keyboard, "x");
                shown = keyboard.Text;
                UI.Press(keyboard, "Cancel");
            });
            UI.Press(field, "Keyboard");
            // The keyboard opens with the field's text, so typing x after "old" shows "oldx"; the
            // field still holding "old" after Cancel shows the edit stayed in the dialog.
            Assert.Equal("oldx", shown);
            Assert.Equal("old", field.Text);
        }
    }

    [Fact]
    public void Numbers_button_opens_the_keypad_and_Enter_puts_the_number_in_the_field()
    {
        var field = new LabelTextBox();
        using (UI.Host(field))
        {
            string raised = null;
            field.TextValueChanged += (s, e) => raised = e.Text;
            // Keys 1, 2, dot and 5 build "12.5"; Enter commits it to both the field and the
            // TextValueChanged event.
            UI.OnDialog<KeyPanelModal>(keypad => UI.Press(keypad, "1", "2", ".", "5", "Enter"));
            UI.Press(field, "Numbers");
            Assert.Equal("12.5", field.Text);
            Assert.Equal("12.5", raised);
        }
    }

    [Fact]
    public void Keypad_Backspace_and_Clear_act_on_the_text_shown_and_Cancel_leaves_the_field()
    {
        var field = new LabelTextBox { Text = "42" };
        using (UI.Host(field))
        {
            bool raised = false;
            field.TextValueChanged += delegate { raised = true; };
            string shown = null, afterBackspace = null, afterClear = null;
            UI.OnDialog<KeyPanelModal>(keypad =>
            {
                shown = keypad.Text;
                UI.Press(keypad, "Backspace");
                afterBackspace = keypad.Text;
                UI.Press(keypad, "Clear");
                afterClear = keypad.Text;
                UI.Press(keypad, "7", "Cancel");
            });
            UI.Press(field, "Numbers");
            // Backspace drops the last character of "42" and Clear empties the rest; the 7 typed
            // afterwards is discarded by Cancel, which raises no TextValueChanged.
            Assert.Equal(new[] { "42", "4", "" }, new[] { shown, afterBackspace, afterClear });
            Assert.Equal("42", field.Text);
            Assert.False(raised);
        }
    }

    [Fact]
    public void KeyPanelModal_types_into_the_given_control_and_Cancel_puts_its_text_back()
    {
        var amount = new TextBox { Text = "5" };
        using (UI.Host(amount))
        using (var keypad = new KeyPanelModal(amount, "Amount"))
        {
            string typed = null;
            UI.OnDialog<KeyPanelModal>(dialog =>
            {
                UI.Press(dialog, "3");
                typed = amount.Text;
                UI.Press(dialog, "Cancel");
            });
            // Here the keypad types straight into the TextBox it was given, so "5" already reads
            // "53" while open; Cancel restores "5" and makes ShowDialog return Cancel.
            Assert.Equal(DialogResult.Cancel, keypad.ShowDialog());
            Assert.Equal("53", typed);
            Assert.Equal("5", amount.Text);
        }
    }

    [Fact]
    public void AutoPopupOnFocus_opens_the_chosen_dialog_from_a_click_on_the_field()
    {
        var field = new LabelTextBox { AutoPopupOnFocus = LabelTextBox.AutoPopupType.Keypad };
        using (UI.Host(field))
        {
            UI.OnDialog<KeyPanelModal>(keypad => UI.Press(keypad, "9", "Enter"));
            // OnClick is protected, so it is invoked by reflection on the inner tbData box,
            // standing in for a user's click that should open the Keypad chosen by
            // AutoPopupOnFocus.
            UI.Call(UI.Find<TextBox>(field, "tbData"), "OnClick", System.EventArgs.Empty);
            Assert.Equal("9", field.Text);
        }
    }

    [Fact]
    public void The_text_box_takes_the_width_left_by_the_label_check_box_and_buttons()
    {
        var field = new LabelTextBox { Width = 712 };
        bool handleCreated = false;
        field.HandleCreated += delegate { handleCreated = true; };
        using (UI.Host(field))
        {
            // Host shows the form, so the field's handle exists by the time widths are read.
            Assert.True(handleCreated);
            var box = UI.Find<TextBox>(field, "tbData");
            int label = UI.Find<Label>(field, "lbl").Width;
            // The expected width subtracts 63 twice, once for each touch-input button, plus the
            // label's width from the 712-pixel field.
            Assert.Equal(712 - label - 63 - 63, box.Width);
            field.ShowCheckBox = true;
            int check = UI.Find<CheckBox>(field, "chkBoxEstmate").Width;
            Assert.Equal(712 - label - check - 63 - 63, box.Width);
            field.ShowTouchScreenInputs = false;
            // Hiding the touch inputs gives those 126 pixels back to the box.
            Assert.Equal(712 - label - check, box.Width);
            field.Font = new System.Drawing.Font(field.Font.FontFamily, 20F);
            // A larger font grows the box, and the field's height is expected to follow it.
            Assert.Equal(box.Height, field.Height);
        }
    }
}
