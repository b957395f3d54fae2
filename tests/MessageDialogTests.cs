/*
 * Each test arms a polling timer and then calls a blocking show method. The timer finds the
 * visible dialog and clicks an item or closes it. The test then asserts the value returned once
 * the dialog has ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Every dialog test stays in this class, so that no two dialogs are open at once.
/// </summary>
public class MessageDialogTests {
    private static void WhenShown(Action<MessageDialog> act) {
        // A Windows Forms timer ticks through the message loop on this thread, so it still fires
        // while the modal dialog's loop is running.
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += (sender, e) => {
            MessageDialog dialog = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault(d => d.Visible);
            if (dialog != null) {
                // Disposing the timer before acting stops any later tick from acting a second
                // time.
                timer.Dispose();
                act(dialog);
            }
        };
        timer.Start();
    }

    [Fact]
    public void ShowWithOptionPutsFirstItemLeftmostAndReturnsClickedValue() {
        DialogItem yes = new DialogItem("Yes", 7);
        DialogItem no = new DialogItem("No", 3);
        CheckBox option = new CheckBox();
        string title = null;
        bool laidOut = false;
        WhenShown(dialog => {
            title = dialog.Text;
            // The checkbox must sit left of the items, and the items must follow list order from
            // left to right.
            laidOut = option.Right <= yes.Left && yes.Right <= no.Left;
            yes.PerformClick();
        });
        int chosen = MessageDialog.ShowWithOption("Title", "Message", new List<DialogItem> { yes, no }, option, null);
        Assert.Equal(7, chosen);
        Assert.Equal("Title", title);
        Assert.True(laidOut);
    }

    [Fact]
    public void ShowWithOptionClosedWithoutClickReturnsMinusOne() {
        // Closing the dialog without any click must yield -1.
        WhenShown(dialog => dialog.Close());
        int chosen = MessageDialog.ShowWithOption("Title", "Message", new List<DialogItem> { new DialogItem("Yes", 7) }, new CheckBox(), null);
        Assert.Equal(-1, chosen);
    }

    [Fact]
    public void ShowSimpleReturnsClickedValue() {
        DialogItem ok = new DialogItem("OK", (int)NoticeResult.Ok);
        WhenShown(dialog => ok.PerformClick());
        Assert.Equal(NoticeResult.Ok, MessageDialog.ShowSimple("Title", "Message", new List<DialogItem> { ok }));

        DialogItem other = new DialogItem("Other", 1);
        WhenShown(dialog => other.PerformClick());
        // OK comes first in this list, but the returned value is 1, so the result follows the item
        // actually clicked.
        Assert.Equal((NoticeResult)1, MessageDialog.ShowSimple("Title", "Message", new List<DialogItem> { new DialogItem("OK", (int)NoticeResult.Ok), other }));
    }
}
