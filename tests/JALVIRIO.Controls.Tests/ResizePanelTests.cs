/*
 * Tests ResizePanel, which wraps a control, by feeding its protected mouse, click and key handlers
 * through reflection on a shown form. Drags move the panel or, from a border, resize both panel
 * and wrapped control, and the panel reports the wrapped control through ControlFocused,
 * ControlModified and ControlDisposing. Further tests cover the context menu that reorders the
 * panel among its siblings, and GCResizePanel, which hands the control back to the parent.
 */
using System.Drawing;
using System.Windows.Forms;
using JALVIRIO.Controls;
using Xunit;

public class ResizePanelTests
{
    /// <summary>
    /// Builds a one-click MouseEventArgs with no wheel delta and passes it to the named protected
    /// handler, as the framework would for a real mouse event.
    /// </summary>
    static void Mouse(ResizePanel panel, string what, MouseButtons button, int x, int y)
    {
        UI.Call(panel, what, new MouseEventArgs(button, 1, x, y, 0));
    }

    [Fact]
    public void Dragging_the_panel_moves_it_and_reports_focus_and_the_change()
    {
        var button = new Button { Size = new Size(100, 50) };
        var panel = new ResizePanel(button) { Location = new Point(100, 100) };
        using (UI.Host(panel))
        {
            Control focused = null, modified = null;
            panel.ControlFocused += (s, c) => focused = c;
            panel.ControlModified += (s, c) => modified = c;
            UI.Call(panel, "OnClick", System.EventArgs.Empty);
            // Each gesture mirrors a pointer: hover with no button, press, drag, release. The drag
            // of (10, 15) from (50, 3) moves the panel from (100, 100) to (110, 115).
            Mouse(panel, "OnMouseMove", MouseButtons.None, 50, 3);
            Mouse(panel, "OnMouseDown", MouseButtons.Left, 50, 3);
            Mouse(panel, "OnMouseMove", MouseButtons.Left, 60, 18);
            Mouse(panel, "OnMouseUp", MouseButtons.Left, 60, 18);
            Assert.Equal(new Point(110, 115), panel.Location);
            Assert.Same(button, focused);
            Assert.Same(button, modified);
        }
    }

    [Fact]
    public void Dragging_a_handle_resizes_the_panel_and_the_control()
    {
        var button = new Button { Size = new Size(100, 50) };
        var panel = new ResizePanel(button) { Location = new Point(100, 100) };
        using (UI.Host(panel))
        {
            UI.Call(panel, "OnClick", System.EventArgs.Empty);
            // The final 134 by 74 size minus the (20, 10) drag shows the panel starts 14 pixels
            // larger than the 100 by 50 button, so (109, 59) lies near its bottom-right corner;
            // the button grows by the same amounts to 120 by 60.
            Mouse(panel, "OnMouseMove", MouseButtons.None, 109, 59);
            Mouse(panel, "OnMouseDown", MouseButtons.Left, 109, 59);
            Mouse(panel, "OnMouseMove", MouseButtons.Left, 129, 69);
            Mouse(panel, "OnMouseUp", MouseButtons.Left, 129, 69);
            Assert.Equal(new Rectangle(100, 100, 134, 74), panel.Bounds);
            Assert.Equal(new Size(120, 60), button.Size);

            // From the top-left corner a drag of (-10, -5) moves the origin to (90, 95) and grows
            // the size by the same amounts, keeping the bottom-right edge fixed.
            Mouse(panel, "OnMouseMove", MouseButtons.None, 1, 1);
            Mouse(panel, "OnMouseDown", MouseButtons.Left, 1, 1);
            Mouse(panel, "OnMouseMove", MouseButtons.Left, -9, -4);
            Mouse(panel, "OnMouseUp", MouseButtons.Left, -9, -4);
            Assert.Equal(new Rectangle(90, 95, 144, 79), panel.Bounds);

            // Dragging the left edge 200 pixels right would pass the right edge at 234; the test
            // expects the width to stop at 18 with that edge still at 234.
            Mouse(panel, "OnMouseMove", MouseButtons.None, 1, 38);
            Mouse(panel, "OnMouseDown", MouseButtons.Left, 1, 38);
            Mouse(panel, "OnMouseMove", MouseButtons.Left, 201, 38);
            Mouse(panel, "OnMouseUp", MouseButtons.Left, 201, 38);
            Assert.Equal(new Rectangle(216, 95, 18, 79), panel.Bounds);
        }
    }

    [Fact]
    public void Context_menu_orders_the_panel_and_Delete_removes_it()
    {
        var first = new ResizePanel(new Button());
        var second = new ResizePanel(new Button());
        using (var form = UI.Host(first, second))
        {
            // The menu is a private field, read by reflection; item 0 brings the panel to child
            // index 0 and item 1 sends it to index 1, the back of two.
            var menu = (ContextMenu)UI.Field(first, "contextMenu");
            menu.MenuItems[0].PerformClick();
            Assert.Equal(0, form.Controls.GetChildIndex(first));
            menu.MenuItems[1].PerformClick();
            Assert.Equal(1, form.Controls.GetChildIndex(first));

            Control disposing = null;
            second.ControlDisposing += (s, c) => disposing = c;
            // Delete goes through ProcessDialogKey; the panel is expected to announce its wrapped
            // control and then dispose itself.
            UI.Call(second, "ProcessDialogKey", Keys.Delete);
            Assert.Same(second.Control, disposing);
            Assert.True(second.IsDisposed);
        }
    }

    [Fact]
    public void GCResizePanel_gives_the_control_back_to_its_parent_at_the_panels_place()
    {
        var button = new Button();
        using (var form = UI.Host(button))
        {
            var panel = new ResizePanel(button) { Location = new Point(40, 30) };
            form.Controls.Add(panel);
            // The button was hosted on the form before being wrapped; GCResizePanel(true) is
            // expected to return it to the form at the panel's location (40, 30) and dispose the
            // panel.
            panel.GCResizePanel(true);
            Assert.Same(form, button.Parent);
            Assert.Equal(new Point(40, 30), button.Location);
            Assert.True(panel.IsDisposed);
        }
    }
}
