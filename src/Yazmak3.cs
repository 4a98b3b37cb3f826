/*
 * Builds the editor window: an Edit menu above a tab control whose one tab holds a multiline text
 * box as the document, while Replace and Remove each open a modeless dialog owned by this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Yazmak3;

public class Yazmak3 : Form
{
    public Yazmak3()
    {
        InitializeComponent();
    }

    // Each tab page holds one text box, its document.
    public static TextBox TabTextBox(TabPage page)
    {
        // A page whose first control is not a text box makes this cast throw.
        return (TextBox)page.Controls[0];
    }

    private void ReplaceMenuItem_Click(object sender, EventArgs e)
    {
        new ReplaceDialog(this).Show(this);
    }

    private void RemoveMenuItem_Click(object sender, EventArgs e)
    {
        new RemoveBox(this).Show(this);
    }

    private void InitializeComponent()
    {
        MainMenu = new MenuStrip();
        EditMenu = new ToolStripMenuItem();
        ReplaceMenuItem = new ToolStripMenuItem();
        RemoveMenuItem = new ToolStripMenuItem();
        Tabs = new TabControl();
        tabPage1 = new TabPage();
        textBox1 = new TextBox();
        MainMenu.SuspendLayout();
        Tabs.SuspendLayout();
        tabPage1.SuspendLayout();
        SuspendLayout();
        // 
        // MainMenu
        // 
        MainMenu.Items.AddRange(new ToolStripItem[] { EditMenu });
        MainMenu.Name = "MainMenu";
        // 
        // EditMenu
        // 
        EditMenu.DropDownItems.AddRange(new ToolStripItem[] { ReplaceMenuItem, RemoveMenuItem });
        EditMenu.Name = "EditMenu";
        EditMenu.Text = "&Edit";
        // 
        // ReplaceMenuItem
        // 
        ReplaceMenuItem.Name = "ReplaceMenuItem";
        ReplaceMenuItem.Text = "&Replace...";
        ReplaceMenuItem.Click += ReplaceMenuItem_Click;
        // 
        // RemoveMenuItem
        // 
        RemoveMenuItem.Name = "RemoveMenuItem";
        RemoveMenuItem.Text = "Re&move...";
        RemoveMenuItem.Click += RemoveMenuItem_Click;
        // 
        // Tabs
        // 
        Tabs.Controls.Add(tabPage1);
        Tabs.Dock = DockStyle.Fill;
        Tabs.Name = "Tabs";
        // 
        // tabPage1
        // 
        tabPage1.Controls.Add(textBox1);
        tabPage1.Name = "tabPage1";
        tabPage1.Text = "Untitled";
        // 
        // textBox1
        // 
        textBox1.Dock = DockStyle.Fill;
        textBox1.HideSelection = false;
        textBox1.Multiline = true;
        textBox1.Name = "textBox1";
        textBox1.ScrollBars = ScrollBars.Vertical;
        // 
        // Yazmak3
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(640, 480);
        Controls.Add(Tabs);
        Controls.Add(MainMenu);
        MainMenuStrip = MainMenu;
        Name = "Yazmak3";
        Text = "Yazmak3";
        MainMenu.ResumeLayout(false);
        MainMenu.PerformLayout();
        tabPage1.ResumeLayout(false);
        tabPage1.PerformLayout();
        Tabs.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    private MenuStrip MainMenu;
    private ToolStripMenuItem EditMenu;
    private ToolStripMenuItem ReplaceMenuItem;
    private ToolStripMenuItem RemoveMenuItem;
    public TabControl Tabs;
    private TabPage tabPage1;
    private TextBox textBox1;
}
