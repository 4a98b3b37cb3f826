/*
 * Two small dialogs that edit the text box of the selected tab in the calling Yazmak3 window:
 * RemoveBox deletes a string, and ReplaceDialog swaps it for another. Each keeps the caller in a
 * field set by its constructor. If the tab's text box has a selection when the dialog opens, that
 * selection pre-fills the search box. On OK, the edit covers the whole text when nothing is
 * selected, or only the selection otherwise. Enter in the focused field runs the same OK handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Yazmak3;

public class RemoveBox : Form
{
    public RemoveBox()
    {
        InitializeComponent();
    }

    private readonly Yazmak3 yazmak;

    /// <summary>
    /// The cast gives null when the caller is not a Yazmak3, and then OK does nothing. The
    /// parameterless constructor leaves the field null in the same way.
    /// </summary>
    public RemoveBox(Form Caller)
    {
        this.yazmak = Caller as Yazmak3;

        InitializeComponent();

        if (yazmak != null && yazmak.Tabs.SelectedTab != null && Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectionLength > 0)
        {
            TextToRemoveBox.Text = Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectedText;
        }
    }

    private void OK_Button_Click(object sender, EventArgs e)
    {
        if (yazmak == null || yazmak.Tabs.SelectedTab == null) return;
        // An empty search string is rejected here because string.Replace throws on an empty old
        // value.
        if (TextToRemoveBox.Text == "") return;

        try
        {
            // string.Replace is ordinal and case-sensitive and hits every occurrence. For example,
            // removing "-" from "a-b-c" gives "abc". With a selection, only the selected range is
            // rebuilt through SelectedText, so text outside it is untouched.
            if (Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectionLength == 0)
            {
                Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).Text = Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).Text.Replace(TextToRemoveBox.Text, "");
            }
            else
            {
                Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectedText = Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectedText.Replace(TextToRemoveBox.Text, "");
            }
            // Close runs only after a successful edit. On an exception, the message box appears
            // and this call is skipped.
            Close();
        }
        catch (Exception caught)
        {
            MessageBox.Show(caught.Message, "Remove Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void Cancel_Button_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        // KeyPreview lets the form see keys before the child box. Enter is handled only while the
        // search box has focus and is non-empty. SuppressKeyPress keeps the key from reaching the
        // box.
        if (e.KeyCode != Keys.Enter || !TextToRemoveBox.Focused) return;
        if (TextToRemoveBox.Text == string.Empty)
        {
            return;
        }
        e.SuppressKeyPress = true;

        OK_Button_Click(this, new EventArgs());

        e.Handled = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        label1 = new Label();
        TextToRemoveBox = new TextBox();
        OK_Button = new Button();
        Cancel_Button = new Button();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 9);
        label1.Name = "label1";
        label1.Size = new Size(53, 15);
        label1.TabIndex = 0;
        label1.Text = "Remove:";
        // 
        // TextToRemoveBox
        // 
        TextToRemoveBox.Location = new Point(71, 6);
        TextToRemoveBox.MaxLength = 512;
        TextToRemoveBox.Name = "TextToRemoveBox";
        TextToRemoveBox.Size = new Size(187, 23);
        TextToRemoveBox.TabIndex = 1;
        // 
        // OK_Button
        // 
        OK_Button.DialogResult = DialogResult.OK;
        OK_Button.Location = new Point(206, 35);
        OK_Button.Name = "OK_Button";
        OK_Button.Size = new Size(52, 23);
        OK_Button.TabIndex = 2;
        OK_Button.Text = "OK";
        OK_Button.UseVisualStyleBackColor = true;
        OK_Button.Click += OK_Button_Click;
        // 
        // Cancel_Button
        // 
        Cancel_Button.DialogResult = DialogResult.Cancel;
        Cancel_Button.Location = new Point(148, 35);
        Cancel_Button.Name = "Cancel_Button";
        Cancel_Button.Size = new Size(52, 23);
        Cancel_Button.TabIndex = 3;
        Cancel_Button.Text = "Cancel";
        Cancel_Button.UseVisualStyleBackColor = true;
        Cancel_Button.Click += Cancel_Button_Click;
        // 
        // RemoveBox
        // 
        AcceptButton = OK_Button;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = Cancel_Button;
        ClientSize = new Size(272, 64);
        Controls.Add(Cancel_Button);
        Controls.Add(OK_Button);
        Controls.Add(TextToRemoveBox);
        Controls.Add(label1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        KeyPreview = true;
        Name = "RemoveBox";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Remove Text";
        TopMost = true;
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
    /// </summary>
    private IContainer components;
    private Label label1;
    private TextBox TextToRemoveBox;
    private Button OK_Button;
    private Button Cancel_Button;
}

public class ReplaceDialog : Form
{
    public ReplaceDialog()
    {
        InitializeComponent();
    }

    private readonly Yazmak3? yazmak;

    /// <summary>
    /// Works the same as RemoveBox's constructor, but the field is declared nullable.
    /// </summary>
    public ReplaceDialog(Form Caller)
    {
        this.yazmak = Caller as Yazmak3;

        InitializeComponent();

        if (yazmak != null && yazmak.Tabs.SelectedTab != null && Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectionLength > 0)
        {
            TextToReplaceBox.Text = Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectedText;
        }
    }

    private void OK_Button_Click(object sender, EventArgs e)
    {
        if (yazmak == null || yazmak.Tabs.SelectedTab == null) return;
        if (TextToReplaceBox.Text == "") return;

        try
        {
            if (Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectionLength == 0)
            {
                // An empty replacement is allowed, which makes this behave like RemoveBox.
                Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).Text = Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).Text.Replace(TextToReplaceBox.Text, ReplacementTextBox.Text);
            }
            else
            {
                Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectedText = Yazmak3.TabTextBox(yazmak.Tabs.SelectedTab).SelectedText.Replace(TextToReplaceBox.Text, ReplacementTextBox.Text);
            }
            Close();
        }
        catch (Exception caught)
        {
            MessageBox.Show(caught.Message, "Replace Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void Cancel_Button_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);

        // The focus check is on the replacement box, while the emptiness check is on the search
        // box, matching the guard in OK_Button_Click.
        if (e.KeyCode != Keys.Enter || !ReplacementTextBox.Focused) return;
        if (TextToReplaceBox.Text == "")
        {
            return;
        }
        e.SuppressKeyPress = true;

        OK_Button_Click(this, new EventArgs());

        e.Handled = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        label1 = new Label();
        TextToReplaceBox = new TextBox();
        ReplacementTextBox = new TextBox();
        label2 = new Label();
        OK_Button = new Button();
        Cancel_Button = new Button();
        SuspendLayout();
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(12, 9);
        label1.Name = "label1";
        label1.Size = new Size(51, 15);
        label1.TabIndex = 0;
        label1.Text = "Replace:";
        // 
        // TextToReplaceBox
        // 
        TextToReplaceBox.Location = new Point(69, 6);
        TextToReplaceBox.MaxLength = 512;
        TextToReplaceBox.Name = "TextToReplaceBox";
        TextToReplaceBox.Size = new Size(187, 23);
        TextToReplaceBox.TabIndex = 1;
        // 
        // ReplacementTextBox
        // 
        ReplacementTextBox.Location = new Point(69, 35);
        ReplacementTextBox.MaxLength = 512;
        ReplacementTextBox.Name = "ReplacementTextBox";
        ReplacementTextBox.Size = new Size(187, 23);
        ReplacementTextBox.TabIndex = 2;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(30, 38);
        label2.Name = "label2";
        label2.Size = new Size(33, 15);
        label2.TabIndex = 3;
        label2.Text = "with:";
        // 
        // OK_Button
        // 
        OK_Button.DialogResult = DialogResult.OK;
        OK_Button.Location = new Point(204, 64);
        OK_Button.Name = "OK_Button";
        OK_Button.Size = new Size(52, 23);
        OK_Button.TabIndex = 4;
        OK_Button.Text = "OK";
        OK_Button.UseVisualStyleBackColor = true;
        OK_Button.Click += OK_Button_Click;
        // 
        // Cancel_Button
        // 
        Cancel_Button.DialogResult = DialogResult.Cancel;
        Cancel_Button.Location = new Point(146, 64);
        Cancel_Button.Name = "Cancel_Button";
        Cancel_Button.Size = new Size(52, 23);
        Cancel_Button.TabIndex = 5;
        Cancel_Button.Text = "Cancel";
        Cancel_Button.UseVisualStyleBackColor = true;
        Cancel_Button.Click += Cancel_Button_Click;
        // 
        // ReplaceDialog
        // 
        AcceptButton = OK_Button;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = Cancel_Button;
        ClientSize = new Size(269, 92);
        Controls.Add(Cancel_Button);
        Controls.Add(OK_Button);
        Controls.Add(label2);
        Controls.Add(ReplacementTextBox);
        Controls.Add(TextToReplaceBox);
        Controls.Add(label1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "ReplaceDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Replace Text";
        TopMost = true;
        ResumeLayout(false);
        PerformLayout();
    }

    private IContainer components;
    private Label label1;
    private TextBox TextToReplaceBox;
    private TextBox ReplacementTextBox;
    private Label label2;
    private Button OK_Button;
    private Button Cancel_Button;
}
