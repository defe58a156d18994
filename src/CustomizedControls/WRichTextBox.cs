// Stands in for the product's CustomizedControls.WRichTextBox: a RichTextBox for lists of entries
// (e.g. To/Cc recipients). While an entry is typed it lists the SuggestionData rows whose
// DisplayMember (or ValueMember) starts with it; a HookedKeys key takes the highlighted suggestion
// and ends the entry with KeySeparator.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CustomizedControls
{
    public class WRichTextBox : RichTextBox
    {
        #region Variables Declaration
        /// <summary>
        /// Created hidden here, added to the host's Controls the first time suggestions are shown,
        /// and disposed along with this control.
        /// </summary>
        private readonly ListBox lstSuggestions = new ListBox();
        #endregion

        #region Properties
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public DataTable SuggestionData { get; set; }
        public List<Keys> HookedKeys { get; set; } = new List<Keys>();
        public string KeySeparator { get; set; } = ";";
        /// <summary>The control that shows the suggestion box; null means the form.</summary>
        public object ParentControl { get; set; }
        /// <summary>Offset of the suggestion box from the left edge of the text box.</summary>
        public int SuggestionBoxLeft { get; set; }
        /// <summary>Width of the suggestion box; 0 means the width of the text box.</summary>
        public int SuggestionBoxWidth { get; set; }
        #endregion

        #region Constructor
        public WRichTextBox()
        {
            lstSuggestions.Visible = false;
            lstSuggestions.IntegralHeight = true;
            lstSuggestions.MouseClick += delegate { TakeSuggestion(); };
        }
        #endregion

        #region Overrides
        /// <summary>
        /// A hooked key is matched by key code alone, so with Tab hooked Shift+Tab counts too.
        /// Reporting it as an input key makes it reach OnKeyDown instead of moving focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return HookedKeys.Contains(keyData & Keys.KeyCode) || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (lstSuggestions.Visible && (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up))
            {
                // Moves the highlight one step and keeps it inside the list: Down on the last item
                // stays there, and Up with nothing selected (-1) lands on 0.
                lstSuggestions.SelectedIndex = Math.Max(0, Math.Min(lstSuggestions.Items.Count - 1, lstSuggestions.SelectedIndex + (e.KeyCode == Keys.Down ? 1 : -1)));
                // Suppressing the key press keeps the caret from moving while the list is browsed.
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape && lstSuggestions.Visible)
            {
                lstSuggestions.Visible = false;
                e.Handled = e.SuppressKeyPress = true;
            }
            else if (HookedKeys.Contains(e.KeyCode))
            {
                // A hooked key also ends an entry when no list is shown; in that case the typed
                // text itself is taken.
                TakeSuggestion();
                e.Handled = e.SuppressKeyPress = true;
            }
            // The base still runs, so KeyDown handlers see every key, with Handled already set for
            // the keys taken above.
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The Text assignment inside TakeSuggestion also comes through here, which is why
            // TakeSuggestion hides the list again afterwards.
            ShowSuggestions();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Clicking an item moves focus to the list, so the list stays visible in that case and
            // its MouseClick can take the item.
            if (!lstSuggestions.Focused) lstSuggestions.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) lstSuggestions.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods
        /// <summary>Start of the entry the caret is in (just after the last separator before it).</summary>
        private int EntryStart()
        {
            // Searches backwards from the character before the caret. Example: with Text "ann;bo"
            // and the caret at 6, ';' is found at 3, so the entry starts at 4 ("bo").
            int iSep = string.IsNullOrEmpty(KeySeparator) ? -1 : Text.LastIndexOf(KeySeparator, Math.Max(0, SelectionStart - 1), StringComparison.Ordinal);
            return iSep < 0 ? 0 : iSep + KeySeparator.Length;
        }

        private string RowText(DataRow roRow, string sMember)
        {
            // A blank or missing member reads as "", which never starts with a non-empty entry, so
            // that member never matches.
            return string.IsNullOrEmpty(sMember) || !roRow.Table.Columns.Contains(sMember) ? string.Empty : roRow[sMember].ToString();
        }

        private void ShowSuggestions()
        {
            int iStart = EntryStart();
            // Only the text from the entry start up to the caret counts, trimmed, so the space
            // after "; " is ignored.
            string sEntry = Text.Substring(iStart, Math.Max(0, SelectionStart - iStart)).Trim();
            lstSuggestions.Items.Clear();
            if (sEntry.Length > 0 && SuggestionData != null)
                foreach (DataRow oRow in SuggestionData.Rows)
                {
                    string sDisplay = RowText(oRow, DisplayMember);
                    // Case-insensitive prefix match on either member, but the display text is what
                    // gets listed, each distinct text once.
                    if ((sDisplay.StartsWith(sEntry, StringComparison.CurrentCultureIgnoreCase) ||
                         RowText(oRow, ValueMember).StartsWith(sEntry, StringComparison.CurrentCultureIgnoreCase)) && !lstSuggestions.Items.Contains(sDisplay))
                        lstSuggestions.Items.Add(sDisplay);
                }
            // The host is ParentControl when that is a Control, otherwise the form, otherwise the
            // direct parent; with none of these, nothing is shown.
            Control oHost = ParentControl as Control ?? FindForm() ?? Parent;
            if (lstSuggestions.Items.Count == 0 || oHost == null)
            {
                lstSuggestions.Visible = false;
                return;
            }
            if (lstSuggestions.Parent != oHost) oHost.Controls.Add(lstSuggestions);
            // The list goes just under this box's bottom edge, shifted right by SuggestionBoxLeft,
            // and is translated through screen coordinates into the host's client space.
            Point oAt = oHost.PointToClient(PointToScreen(new Point(SuggestionBoxLeft, Height)));
            // Tall enough for at most 8 items plus 4 pixels; for example, 3 matches with
            // ItemHeight 13 give 43.
            lstSuggestions.SetBounds(oAt.X, oAt.Y, SuggestionBoxWidth > 0 ? SuggestionBoxWidth : Width,
                lstSuggestions.ItemHeight * Math.Min(8, lstSuggestions.Items.Count) + 4);
            lstSuggestions.SelectedIndex = 0;
            lstSuggestions.Visible = true;
            lstSuggestions.BringToFront();
        }

        /// <summary>Replaces the entry at the caret by the highlighted suggestion (if shown) and ends it with KeySeparator.</summary>
        private void TakeSuggestion()
        {
            int iStart = EntryStart();
            // The entry ends at the next separator at or after the caret, or at the end of the
            // text.
            int iEnd = Text.IndexOf(KeySeparator ?? string.Empty, SelectionStart, StringComparison.Ordinal);
            if (string.IsNullOrEmpty(KeySeparator) || iEnd < 0) iEnd = Text.Length;
            string sEntry = lstSuggestions.Visible && lstSuggestions.SelectedItem != null
                ? lstSuggestions.SelectedItem.ToString() : Text.Substring(iStart, iEnd - iStart).Trim();
            lstSuggestions.Visible = false;
            if (sEntry.Length == 0) return;
            // The old separator is dropped and added again after the new entry. Example:
            // "ann;b;cy" with the caret at 5 and suggestion "bob" gives iStart 4, iEnd 5 and
            // sAfter "cy", so the result is "ann;bob;cy" with the caret at 8.
            string sAfter = iEnd < Text.Length ? Text.Substring(iEnd + KeySeparator.Length) : string.Empty;
            Text = Text.Substring(0, iStart) + sEntry + KeySeparator + sAfter;
            SelectionStart = iStart + sEntry.Length + KeySeparator.Length;
            lstSuggestions.Visible = false;
            Focus();
        }
        #endregion
    }
}
