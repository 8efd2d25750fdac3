/*
 * Edits the value column in place with one of two hidden editors hosted in the list. A click picks
 * the row, and BeginEdit finds its settings in InputVariables by matching the first-column text.
 * It then raises OnVectorEdit, fills ComboBox from the '|'-separated choices, or loads EditBox.
 * Losing focus ends the edit: EndEdit writes the editor's text into the row and sets Changed.
 * Enter only gives the focus back to the list to start that. LI and Changed stay readable for the
 * caller after the edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorbeLia.HelpWrappers
{
    /// <summary>
    /// A ListView of typed settings (description, value, unit) edited in place: a click on a row
    /// opens EditBox over its value, or ComboBox for a setting with ComboboxValues; a vector is
    /// handed to OnVectorEdit instead, where a handler takes it. The box writes its text back into the row when it loses the
    /// focus. Rows find their column info by description.
    /// </summary>
    public class EditableProperties : ListView
    {
        /// <summary>
        /// This class reads only Description, ComboboxValues and IsVector; the other fields travel
        /// with the entry for its users.
        /// </summary>
        [Serializable]
        public struct strucColumnInfo
        {
            private string _mask;

            public string Name;
            public string Description;
            public string Type;
            public string UnitName;
            public string OriginalUnitName;
            public string Default;
            public string ComboboxValues;
            public int Min;
            public uint Max;
            public bool Alphanumeric;
            public bool IsNumeric;
            public bool IsVector;
            public bool IsTuple;
            public bool RestartNeeded;
            public bool IdleOnly;
            public bool Debug;
            public bool Visible;
            public bool NotImplemented;
            public bool Mm12ToMm;
            public Type ValidatingType;

            /// <summary>
            /// Reads "" when _mask is unset, as in a default struct, so callers need no null check.
            /// </summary>
            public string Mask
            {
                get { return _mask ?? ""; }
                set { _mask = value; }
            }
        }

        public delegate void del_OnVectorEdit(strucColumnInfo colInfo, string value);

        public event del_OnVectorEdit OnVectorEdit;

        public MaskedTextBox EditBox { get; } = new MaskedTextBox { Visible = false };
        public ComboBox ComboBox { get; } = new ComboBox { Visible = false, DropDownStyle = ComboBoxStyle.DropDownList };
        public List<strucColumnInfo> InputVariables { get; set; } = new List<strucColumnInfo>();
        public bool ReadOnly { get; set; }

        /// <summary>The row being edited.</summary>
        public ListViewItem LI { get; private set; }

        /// <summary>Whether the last edit changed the row's value.</summary>
        public bool Changed { get; private set; }

        /// <summary>
        /// Goes to EditBox only; ComboBox edits are not validated through it.
        /// </summary>
        public Type ValidationType
        {
            get { return EditBox.ValidatingType; }
            set { EditBox.ValidatingType = value; }
        }

        public EditableProperties()
        {
            Controls.Add(EditBox);
            Controls.Add(ComboBox);
            EditBox.LostFocus += (sender, e) => EndEdit(EditBox, EditBox.Text);
            ComboBox.LostFocus += (sender, e) => EndEdit(ComboBox, ComboBox.Text);
            EditBox.KeyDown += EditKeyDown;
            ComboBox.KeyDown += EditKeyDown;
        }

        /// <summary>
        /// A click anywhere on a row opens its editor, including a click on the first column.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item != null)
                BeginEdit(item);
        }

        /// <summary>Opens the editor for a row.</summary>
        public void BeginEdit(ListViewItem item)
        {
            // Rows without a value subitem cannot be edited.
            if (ReadOnly || item.SubItems.Count < 2)
                return;
            LI = item;
            item.Selected = true;
            // A row without a matching description gets a default struct, with no vector flag and
            // no choices, so it is edited in EditBox. With duplicate descriptions the first entry
            // wins.
            strucColumnInfo colInfo = InputVariables.FirstOrDefault(c => c.Description == item.Text);
            string value = item.SubItems[1].Text;
            // A vector row without a handler is edited as plain text. With a handler, no editor
            // opens and nothing is written to the row here.
            if (colInfo.IsVector && OnVectorEdit != null)
            {
                OnVectorEdit?.Invoke(colInfo, value);
                return;
            }
            Control box = EditBox;
            if (!string.IsNullOrEmpty(colInfo.ComboboxValues))
            {
                ComboBox.Items.Clear();
                // "Low|Mid|High" gives three items. A current value not among them leaves nothing
                // selected, and EndEdit later writes the empty text into the row.
                ComboBox.Items.AddRange(colInfo.ComboboxValues.Split('|'));
                ComboBox.SelectedItem = value;
                box = ComboBox;
            }
            else
                EditBox.Text = value;
            box.Bounds = item.SubItems[1].Bounds;
            box.Visible = true;
            box.Focus();
        }

        private void EditKeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves the focus to the list, so the editor's LostFocus ends the edit. Escape
            // has no handling.
            if (e.KeyCode == Keys.Return)
                Focus();
        }

        private void EndEdit(Control box, string text)
        {
            // Cleared first so that a call which writes nothing reports no change.
            Changed = false;
            // A hidden editor means its edit has already ended, so a repeated LostFocus changes
            // nothing.
            if (!box.Visible)
                return;
            box.Visible = false;
            if (LI == null)
                return;
            // "10" edited to "12" sets Changed; typing "10" again writes it back but leaves
            // Changed false.
            Changed = LI.SubItems[1].Text != text;
            LI.SubItems[1].Text = text;
        }
    }
}
