/*
 * A button that carries an integer value and can also hold a form and a click handler set through
 * the abs overloads.
 */
using System;
using System.Windows.Forms;

public sealed class DialogItem : Button {
    private readonly int value;
    private Form dialog;
    private EventHandler<ItemEventArgs<DialogItem>> handler;

    public DialogItem(string text, int value) {
        this.Text = text;
        this.value = value;
    }

    public void abs(Form dialog) {
        this.dialog = dialog;
    }

    public void abs(EventHandler<ItemEventArgs<DialogItem>> handler) {
        this.handler = handler;
    }

    public Form azf() {
        return dialog;
    }

    public int aze() {
        return value;
    }

    protected override void OnClick(EventArgs e) {
        base.OnClick(e);
        // Click subscribers run first because base.OnClick comes first. The handler then gets this
        // button as its item, and nothing is raised when no handler is set.
        handler?.Invoke(this, new ItemEventArgs<DialogItem>(this));
    }
}
