/*
 * Checks IPAddressControl through its public members: IP and Text accept both addresses and host
 * names, bad input throws and clears the four boxes, an octet over OctetValueMAX warns, a typed
 * dot moves to the next box, the font drives the size, and the first context-menu item opens the
 * IPResolver dialog.
 */
using System;
using System.Net;
using System.Windows.Forms;
using JALVIRIO.Controls;
using Xunit;

public class IPAddressControlTests
{
    [Fact]
    public void Localhost_sets_the_loopback_address_and_raises_IPAddressChanged()
    {
        var ip = new IPAddressControl();
        int changed = 0;
        ip.IPAddressChanged += delegate { changed++; };
        // A host name given to IP is resolved; localhost reads back as 127.0.0.1.
        ip.IP = "localhost";
        Assert.Equal("127.0.0.1", ip.IP);
        Assert.Equal(IPAddress.Loopback, ip.IPAddress);
        // Only at least one change event is required, not an exact count.
        Assert.True(changed > 0);
    }

    [Fact]
    public void An_address_without_four_parts_throws_and_clears_the_boxes()
    {
        var ip = new IPAddressControl { IP = "10.1.2.3" };
        Assert.Throws<ArgumentException>(() => ip.IP = "10.1.2");
        // A rejected address leaves every box blank, and IPAddress then gives IPAddress.None.
        Assert.Equal("   .   .   .   ", ip.IP);
        Assert.Equal(IPAddress.None, ip.IPAddress);
    }

    [Fact]
    public void Text_takes_an_address_as_written_resolves_a_name_and_an_empty_text_clears_the_boxes()
    {
        var ip = new IPAddressControl { Text = "10.1.2.3" };
        Assert.Equal("10.1.2.3", ip.IP);
        ip.Text = "localhost";
        // Text reads back the resolved address, not the name that was set.
        Assert.Equal("127.0.0.1", ip.Text);
        ip.Text = "";
        Assert.Equal("   .   .   .   ", ip.IP);
    }

    [Fact]
    public void An_octet_out_of_range_shows_a_warning()
    {
        var ip = new IPAddressControl { OctetValueMAX = 200 };
        using (UI.Host(ip))
        {
            string caption = null;
            UI.OnMessageBox(box => caption = box.Text);
            ip.IP = "10.0.0.250";
            Assert.Equal("Invalid", caption);
        }
    }

    [Fact]
    public void A_typed_dot_jumps_to_the_next_box()
    {
        var ip = new IPAddressControl();
        using (UI.Host(ip))
        {
            var first = UI.Find<MaskedTextBox>(ip, "mtbO1");
            first.Focus();
            // Mono's MaskedTextBox raises no KeyPress event, so the control's handler is called
            // as the event would call it.
            UI.Call(ip, "OnKeyPressed", first, new KeyPressEventArgs('.'));
            // The dot moves focus from the first box to the second.
            Assert.True(UI.Find<MaskedTextBox>(ip, "mtbO2").Focused);
        }
    }

    [Fact]
    public void A_larger_font_lays_the_boxes_out_larger()
    {
        var ip = new IPAddressControl();
        int height = ip.Height;
        ip.Font = new System.Drawing.Font(ip.Font.FontFamily, 24F);
        Assert.True(ip.Height > height);
    }

    [Fact]
    public void Resolve_From_Name_puts_the_resolved_address_in_the_control()
    {
        var ip = new IPAddressControl();
        using (UI.Host(ip))
        {
            int changed = 0;
            ip.IPAddressChanged += delegate { changed++; };
            UI.OnDialog<IPResolver>(resolver =>
            {
                UI.Find<TextBox>(resolver, "tbName").Text = "localhost";
                UI.Press(resolver, "Resolve", "OK");
            });
            // The first context-menu item opens the resolver; OK copies its address into this
            // control.
            ip.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal("127.0.0.1", ip.IP);
            Assert.True(changed > 0);
        }
    }

    [Fact]
    public void A_name_that_does_not_resolve_gives_a_message_and_Cancel_leaves_the_address()
    {
        var ip = new IPAddressControl { IP = "10.0.0.1" };
        using (UI.Host(ip))
        {
            string message = null;
            bool stillOpen = false;
            UI.OnDialog<IPResolver>(resolver =>
            {
                UI.Find<TextBox>(resolver, "tbName").Text = "nosuchhost.invalid";
                UI.OnMessageBox(box => message = box.Text);
                UI.Press(resolver, "Resolve");
                // Read before Cancel: a failed lookup keeps the dialog open.
                stillOpen = resolver.Visible;
                UI.Press(resolver, "Cancel");
            });
            ip.ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal("Resolve From Name", message);
            Assert.True(stillOpen);
            // Cancel leaves the address the control had before the dialog.
            Assert.Equal("10.0.0.1", ip.IP);
        }
    }
}
