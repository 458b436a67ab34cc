/*
 * Checks EnhancedButton in a shown window: clicking with a transition, the grey look while
 * disabled and the restored look after, a background bitmap that survives resizing and disabling,
 * and fitting the font to the caption. Each test builds its buttons, changes one property and
 * asserts on the visible result.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using JALVIRIO.Controls;
using Xunit;

public class EnhancedButtonTests
{
    [Fact]
    public void ClickMe_plays_the_transition_and_raises_Click_on_a_gradient_button()
    {
        var button = new EnhancedButton { Text = "Go", Transition = TransitionEffect.Medium };
        button.GradientState = EnhancedButton.GradState.On;
        using (UI.Host(button))
        {
            int clicks = 0;
            button.Click += delegate { clicks++; };
            button.ClickMe();
            // ClickMe raises Click exactly once and leaves a painted background image when the
            // gradient is on.
            Assert.Equal(1, clicks);
            Assert.NotNull(button.BackgroundImage);

            button.Click += delegate { throw new InvalidOperationException(); };
            // The handler's exception arrives wrapped in TargetInvocationException, so the test
            // checks InnerException for the thrown type.
            var error = Assert.Throws<TargetInvocationException>(() => UI.Call(button, "OnClick", EventArgs.Empty));
            Assert.IsType<InvalidOperationException>(error.InnerException);
        }
    }

    [Fact]
    public void Disabled_button_is_grey_and_gets_the_callers_gradient_back_when_enabled()
    {
        var button = new EnhancedButton { PrimaryColor = Color.Red, SecondaryColor = Color.Green, GradientMode = LinearGradientMode.Vertical };
        using (UI.Host(button))
        {
            button.Enabled = false;
            // Disabling swaps in a grey gradient and turns GradientState On, though the test never
            // set it On.
            Assert.Equal(Color.FromArgb(133, 133, 133), button.PrimaryColor);
            Assert.Equal(EnhancedButton.GradState.On, button.GradientState);
            button.Enabled = true;
            Assert.Equal(Color.Red, button.PrimaryColor);
            Assert.Equal(Color.Green, button.SecondaryColor);
            Assert.Equal(LinearGradientMode.Vertical, button.GradientMode);
            // Enabling restores the caller's colours, mode and Off state, and with the gradient
            // off no background image is left.
            Assert.Equal(EnhancedButton.GradState.Off, button.GradientState);
            Assert.Null(button.BackgroundImage);
        }
    }

    [Fact]
    public void BackgroundBitmap_set_before_the_button_is_shown_stays_through_resize_and_disable()
    {
        var bitmap = new Bitmap(8, 8);
        var button = new EnhancedButton { GradientState = EnhancedButton.GradState.On, BackgroundBitmap = bitmap };
        using (UI.Host(button))
        {
            Assert.Same(bitmap, button.BackgroundImage);
            // The initializer sets GradientState before BackgroundBitmap, and setting the bitmap
            // turns the gradient back off.
            Assert.Equal(EnhancedButton.GradState.Off, button.GradientState);
            button.Width += 30;
            Assert.Same(bitmap, button.BackgroundImage);
            button.Enabled = false;
            Assert.NotNull(button.BackgroundImage);
            Assert.NotSame(bitmap, button.BackgroundImage);
            button.Enabled = true;
            Assert.Same(bitmap, button.BackgroundImage);
            // The caller's bitmap comes back as it was, 8 wide, not scaled to the new width.
            Assert.Equal(8, bitmap.Width);
        }
    }

    [Fact]
    public void ResizeFont_gives_a_long_caption_a_smaller_font_than_a_short_one()
    {
        var shortCaption = new EnhancedButton { Text = "OK" };
        var longCaption = new EnhancedButton { Text = "A much longer caption than this button holds", Top = 50 };
        using (UI.Host(shortCaption, longCaption))
        {
            shortCaption.ResizeFont = true;
            longCaption.ResizeFont = true;
            Assert.True(longCaption.Font.Size < shortCaption.Font.Size);

            int resized = 0;
            shortCaption.Resize += delegate { resized++; };
            shortCaption.Width += 40;
            // Changing the width with ResizeFont on raises Resize just once, so fitting the font
            // does not resize the button again.
            Assert.Equal(1, resized);
        }
    }
}
