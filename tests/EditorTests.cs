/*
 * Drives the editor through its Edit menu as a user would: each test builds a shown editor with a
 * preset document, clicks a menu item, takes the dialog it opened from the editor's owned forms,
 * fills that dialog's boxes by control name, clicks its buttons, then reads the document back.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Yazmak3.Tests;

public class EditorTests
{
    // The editor as Main starts it, shown, with its document set to the given text.
    static Yazmak3 Editor(string text)
    {
        var editor = new Yazmak3();
        editor.Show();
        Document(editor).Text = text;
        return editor;
    }

    /// <summary>
    /// Reads whichever tab is selected, which with the single start tab is the startup document.
    /// </summary>
    static TextBox Document(Yazmak3 editor) => Yazmak3.TabTextBox(editor.Tabs.SelectedTab);

    /// <summary>
    /// The menu is found by its Name, so renaming EditMenu breaks every test.
    /// </summary>
    static ToolStripMenuItem EditMenu(Yazmak3 editor) => (ToolStripMenuItem)editor.MainMenuStrip.Items["EditMenu"];

    // Clicks an Edit menu item and returns the dialog it opened.
    static Form Open(Yazmak3 editor, string item)
    {
        EditMenu(editor).DropDownItems[item].PerformClick();
        // Single fails if no dialog opened or an earlier one is still owned, so each test must
        // close one dialog before opening the next.
        return editor.OwnedForms.Single();
    }

    /// <summary>
    /// The button is found by Name, so a wrong name yields null and PerformClick throws a
    /// NullReferenceException.
    /// </summary>
    static void Click(Form dialog, string button) => ((Button)dialog.Controls[button]).PerformClick();

    [Fact]
    public void StartShowsOneTabWithAnEditableDocumentAndTheEditMenu()
    {
        using var editor = Editor("");
        Assert.Equal("Yazmak3", editor.Text);
        Assert.Single(editor.Tabs.TabPages);
        Assert.True(Document(editor).Multiline);
        Assert.False(Document(editor).ReadOnly);
        Assert.Equal(new[] { "&Replace...", "Re&move..." }, EditMenu(editor).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
    }

    [Fact]
    public void RemoveWithoutSelectionRemovesEveryMatchAndCloses()
    {
        using var editor = Editor("abcabc");
        var dialog = Open(editor, "RemoveMenuItem");
        Assert.IsType<RemoveBox>(dialog);
        dialog.Controls["TextToRemoveBox"].Text = "b";
        Click(dialog, "OK_Button");
        Assert.Equal("acac", Document(editor).Text);
        Assert.True(dialog.IsDisposed);
    }

    [Fact]
    public void ReplaceWithoutSelectionReplacesEveryMatchAndCloses()
    {
        using var editor = Editor("abcabc");
        var dialog = Open(editor, "ReplaceMenuItem");
        Assert.IsType<ReplaceDialog>(dialog);
        dialog.Controls["TextToReplaceBox"].Text = "b";
        dialog.Controls["ReplacementTextBox"].Text = "xy";
        Click(dialog, "OK_Button");
        Assert.Equal("axycaxyc", Document(editor).Text);
        Assert.True(dialog.IsDisposed);
    }

    [Fact]
    public void WithASelectionTheBoxIsPrefilledAndOnlyTheSelectionChanges()
    {
        using var editor = Editor("abcabc");
        // Selecting 0..2 of "abcabc" gives "ab"; removing "b" inside it touches only index 1,
        // leaving "acabc".
        Document(editor).Select(0, 2);
        var remove = Open(editor, "RemoveMenuItem");
        Assert.Equal("ab", remove.Controls["TextToRemoveBox"].Text);
        remove.Controls["TextToRemoveBox"].Text = "b";
        Click(remove, "OK_Button");
        Assert.Equal("acabc", Document(editor).Text);

        // In "acabc", 3..5 is "bc"; replacing "c" there with "z" gives "acabz", while the "c" at
        // index 1 stays.
        Document(editor).Select(3, 2);
        var replace = Open(editor, "ReplaceMenuItem");
        Assert.Equal("bc", replace.Controls["TextToReplaceBox"].Text);
        replace.Controls["TextToReplaceBox"].Text = "c";
        replace.Controls["ReplacementTextBox"].Text = "z";
        Click(replace, "OK_Button");
        Assert.Equal("acabz", Document(editor).Text);
    }

    [Theory]
    [InlineData("RemoveMenuItem")]
    [InlineData("ReplaceMenuItem")]
    public void AnEmptySearchBoxChangesNothingAndKeepsTheDialogOpenUntilCancel(string item)
    {
        using var editor = Editor("abcabc");
        var dialog = Open(editor, item);
        Click(dialog, "OK_Button");
        Assert.Equal("abcabc", Document(editor).Text);
        // Still visible after OK shows the empty search did not close the dialog.
        Assert.True(dialog.Visible);
        Click(dialog, "Cancel_Button");
        Assert.True(dialog.IsDisposed);
    }
}
