/*
 * Reads page addresses from the address given as the first argument and prints each one's playlist
 * flag and address. Then it shows a two-button dialog with a checkbox and prints the chosen value
 * and whether the box was ticked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

internal static class Program {
    /// <summary>
    /// Windows Forms dialogs need a single-threaded apartment on the calling thread.
    /// </summary>
    [STAThread]
    private static void Main(string[] args) {
        foreach (PageUrlTarget target in PageUrlSources.Extract(args[0])) {
            Console.WriteLine("playlist: " + target.IsM3u8() + ", address: " + target.GetUri());
        }
        List<DialogItem> items = new List<DialogItem> { new DialogItem("Open", 1), new DialogItem("Cancel", 0) };
        CheckBox option = new CheckBox();
        option.Text = "Don't ask again";
        option.AutoSize = true;
        int chosen = MessageDialog.ShowWithOption("Example", "Open the first address?", items, option, null);
        Console.WriteLine("chosen: " + chosen + ", don't ask again: " + option.Checked);
    }
}
