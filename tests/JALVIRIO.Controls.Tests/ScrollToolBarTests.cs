/*
 * Tests ScrollToolBar paging: ten EnhancedButtons are added after the bar is hosted, then the
 * arrow buttons, clicks and EnsureVisible decide which control sits at the top offset of 10.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALVIRIO.Controls;
using Xunit;

public class ScrollToolBarTests
{
    static void AddTenButtons(ScrollToolBar bar)
    {
        for (int i = 0; i < 10; i++)
            bar.AddedControls.Add(new EnhancedButton { Text = "Tool " + i });
    }

    [Fact]
    public void The_arrows_page_through_the_added_controls()
    {
        var bar = new ScrollToolBar { ModifySize = true };
        using (UI.Host(bar))
        {
            AddTenButtons(bar);
            var pages = new List<int>();
            bar.ScrollDownEventHandler += (s, e) => pages.Add(e.NewValue);
            bar.ScrollUpEventHandler += (s, e) => pages.Add(e.NewValue);
            Control first = bar.AddedControls[0];
            // With ModifySize set, each added control is 8 pixels narrower than the bar and a
            // third as tall as it is wide.
            Assert.Equal(bar.Width - 8, first.Width);
            Assert.Equal(first.Width / 3, first.Height);

            UI.Find<EnhancedButton>(bar, "ebtnDownArrow").ClickMe();
            // _controlsPerPage is private and read by reflection; one page down puts control
            // number perPage at the top and scrolls the first one above view.
            int perPage = (int)UI.Field(bar, "_controlsPerPage");
            Assert.InRange(perPage, 1, 9);
            Assert.Equal(10, bar.AddedControls[perPage].Top);
            Assert.True(first.Top < 0);
            bar.Width += 1;
            // A 1-pixel width change is expected to leave the page size unchanged.
            Assert.Equal(perPage, (int)UI.Field(bar, "_controlsPerPage"));
            UI.Find<EnhancedButton>(bar, "ebtnUpArrow").ClickMe();
            Assert.Equal(10, first.Top);
            UI.Find<EnhancedButton>(bar, "ebtnUpArrow").ClickMe();
            // The second up arrow, already on page 0, raises no event, so only the values 1 and 0
            // are recorded.
            Assert.Equal(new[] { 1, 0 }, pages.ToArray());
        }
    }

    [Fact]
    public void A_click_selects_a_control_and_EnsureVisible_brings_it_into_view()
    {
        var bar = new ScrollToolBar();
        using (UI.Host(bar))
        {
            AddTenButtons(bar);
            ((EnhancedButton)bar.AddedControls[2]).ClickMe();
            Assert.Equal(2, bar.SelectedIndex);
            bar.EnsureVisible(9);
            Assert.Equal(10, bar.AddedControls[9].Top);
            Assert.Same(bar.AddedControls[9], bar.SelectedItem);
            // With ten controls the last index is 9, so 10 throws instead of scrolling.
            Assert.Throws<IndexOutOfRangeException>(() => bar.EnsureVisible(10));
        }
    }
}
