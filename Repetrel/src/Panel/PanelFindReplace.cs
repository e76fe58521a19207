using System;
using System.Windows.Forms;
using Repetrel.GcodeClasses;

namespace Repetrel.Panel
{
    /// <summary>Find and replace in the G-code editor on show (ProjectComposer.getVisibleFCTB).</summary>
    public class PanelFindReplace : UserControl
    {
        public ProjectComposer projectComposer;
        public TextBox txtFind = new TextBox();
        public TextBox txtReplace = new TextBox();
        public Button btnFindNext = new Button { Text = "Find next" };
        public Button btnReplaceAll = new Button { Text = "Replace all" };

        public PanelFindReplace()
        {
            PanelLayout.Row(this, "Find", txtFind);
            PanelLayout.Row(this, "Replace with", txtReplace);
            PanelLayout.Row(this, "", btnFindNext).Click += (s, e) => FindNext();
            PanelLayout.Row(this, "", btnReplaceAll).Click += (s, e) => ReplaceAll();
            PanelLayout.NameFields(this);
        }

        /// <summary>Shows the panel, takes the text to look for (from the editor's selection) and finds it; FindReplace also readies the replace box.</summary>
        public void RequestFindReplace(string text, bool FindReplace)
        {
            if (Parent is TabPage page && page.Parent is TabControl tabs) tabs.SelectedTab = page;   // the panel comes forward
            txtFind.Text = text ?? "";
            txtReplace.Enabled = btnReplaceAll.Enabled = FindReplace;
            if (FindReplace) txtReplace.Focus();
            FindNext();
        }

        /// <summary>Selects the next match after the caret, wrapping to the start; false when there is none.</summary>
        public bool FindNext()
        {
            GcodeEditor editor = projectComposer?.getVisibleFCTB();
            if (editor == null || txtFind.Text.Length == 0) return false;
            int start = editor.SelectionStart + editor.SelectionLength;
            int at = editor.Text.IndexOf(txtFind.Text, Math.Min(start, editor.TextLength), StringComparison.OrdinalIgnoreCase);
            if (at < 0) at = editor.Text.IndexOf(txtFind.Text, StringComparison.OrdinalIgnoreCase);
            if (at < 0) return false;
            editor.Select(at, txtFind.Text.Length);
            editor.ScrollToCaret();
            return true;
        }

        public void ReplaceAll()
        {
            GcodeEditor editor = projectComposer?.getVisibleFCTB();
            if (editor == null || txtFind.Text.Length == 0) return;
            editor.Text = editor.Text.Replace(txtFind.Text, txtReplace.Text);
        }
    }
}
