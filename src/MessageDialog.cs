/*
 * Shows a modal message box with a message, an optional icon and a row of caller-supplied
 * DialogItem buttons, and returns the result of the click. The static Show methods build the
 * dialog, register each item with the dialog and with OnItemClicked, and add it to the bottom flow
 * panel before blocking in ShowDialog. The click handler stores a value with SetResult and hides
 * the form, which ends ShowDialog so the Show method can read GetResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MessageDialog : Form {
    private IContainer components;
    private PictureBox iconPictureBox;
    private Panel contentPanel;
    private Label messageLabel;
    private FlowLayoutPanel buttonPanel;
    private GradientFactory gradientFactory = new GradientFactory();
    /// <summary>
    /// Stays -1 when the dialog closes without any item click, so callers then get -1.
    /// </summary>
    private int result = -1;

    public MessageDialog() {
        InitializeComponent();
        this.ApplyBackground();
    }

    public MessageDialog(string title, string message, List<DialogItem> items, Image icon = null) {
        InitializeComponent();
        this.ApplyBackground();
    }

    private void ApplyBackground() {
        // The gradient is rendered once at the panel's current size, 431 by 50 after
        // InitializeComponent, so this must run after it.
        buttonPanel.BackgroundImage = gradientFactory.qz(buttonPanel.Size, GradientFactory.bp.Vertical, Color.White, Color.FromArgb(232, 232, 232));
    }

    public string GetMessage() {
        return messageLabel.Text;
    }

    public void SetMessage(string message) {
        messageLabel.Text = message;
    }

    public Image GetIcon() {
        return iconPictureBox.Image;
    }

    public void SetIcon(Image icon) {
        iconPictureBox.Image = icon;
    }

    public Control.ControlCollection GetButtons() {
        return buttonPanel.Controls;
    }

    public int GetResult() {
        return result;
    }

    public void SetResult(int value) {
        result = value;
    }

    public static int ShowWithOption(string title, string message, List<DialogItem> items, CheckBox option, Image icon) {
        CheckBoxHolder holder = new CheckBoxHolder();
        holder.checkBox = option;
        // Reverses the caller's list in place. With right-to-left flow the first button added sits
        // rightmost, so the reversal shows items in their original order from left to right.
        items.Reverse();
        int chosen = -1;
        using (MessageDialog dialog = new MessageDialog(title, message, items, icon)) {
            dialog.Text = title;
            dialog.SetMessage(message);
            if (icon != null) {
                dialog.SetIcon(icon);
            }
            foreach (DialogItem item in items) {
                item.abs(dialog);
                item.abs(OnItemClicked);
                dialog.GetButtons().Add(item);
            }
            // Added after the items, so it lands left of them; vy has an empty body.
            if (holder.checkBox != null) {
                holder.checkBox.CheckedChanged += holder.vy;
                dialog.GetButtons().Add(holder.checkBox);
            }
            dialog.ShowDialog();
            chosen = dialog.GetResult();
        }
        return chosen;
    }

    public static NoticeResult ShowSimple(string title, string message, List<DialogItem> items) {
        NoticeResult outcome = NoticeResult.Ok;
        using (MessageDialog dialog = new MessageDialog(title, message, items, null)) {
            dialog.Text = title;
            dialog.SetMessage(message);
            foreach (DialogItem item in items) {
                item.abs(dialog);
                item.abs(OnItemClicked);
                dialog.GetButtons().Add(item);
            }
            dialog.ShowDialog();
            outcome = (NoticeResult)dialog.GetResult();
        }
        return outcome;
    }

    /// <summary>
    /// Hiding the modal form ends ShowDialog, and the Show method then reads the stored value.
    /// </summary>
    private static void OnItemClicked(object sender, ItemEventArgs<DialogItem> e) {
        ((MessageDialog)e.rd().azf()).SetResult(e.rd().aze());
        e.rd().azf().Hide();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Client height 134 is the 84 content plus the 50 button strip; the label starts at x 74,
    /// after the 10 padding and the 64-pixel icon.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MessageDialog));
        iconPictureBox = new PictureBox();
        contentPanel = new Panel();
        messageLabel = new Label();
        buttonPanel = new FlowLayoutPanel();
        ((ISupportInitialize)iconPictureBox).BeginInit();
        contentPanel.SuspendLayout();
        this.SuspendLayout();
        iconPictureBox.Dock = DockStyle.Left;
        iconPictureBox.Image = ResourceHolder.ahw();
        iconPictureBox.Location = new Point(10, 10);
        iconPictureBox.Name = StringResources.oz(-1102995570);
        iconPictureBox.Size = new Size(64, 64);
        iconPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        iconPictureBox.TabIndex = 0;
        iconPictureBox.TabStop = false;
        contentPanel.Controls.Add(messageLabel);
        contentPanel.Controls.Add(iconPictureBox);
        contentPanel.Dock = DockStyle.Fill;
        contentPanel.Location = new Point(0, 0);
        contentPanel.Name = StringResources.oz(-1102995556);
        contentPanel.Padding = new Padding(10);
        contentPanel.Size = new Size(431, 84);
        contentPanel.TabIndex = 1;
        messageLabel.Dock = DockStyle.Fill;
        messageLabel.Location = new Point(74, 10);
        messageLabel.Name = StringResources.oz(-1102995486);
        messageLabel.Padding = new Padding(10, 0, 0, 0);
        messageLabel.Size = new Size(347, 64);
        messageLabel.TabIndex = 1;
        messageLabel.Text = StringResources.oz(-1103002559);
        messageLabel.TextAlign = ContentAlignment.MiddleLeft;
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.FlowDirection = FlowDirection.RightToLeft;
        buttonPanel.Location = new Point(0, 84);
        buttonPanel.Name = StringResources.oz(-1102995472);
        buttonPanel.Padding = new Padding(0, 10, 10, 0);
        buttonPanel.Size = new Size(431, 50);
        buttonPanel.TabIndex = 0;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(431, 134);
        this.Controls.Add(contentPanel);
        this.Controls.Add(buttonPanel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject(StringResources.oz(-1102995639));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.oz(-1102995518);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.oz(-1102995518);
        ((ISupportInitialize)iconPictureBox).EndInit();
        contentPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private sealed class CheckBoxHolder {
        public CheckBox checkBox;

        public void vy(object sender, EventArgs e) {
        }
    }
}
