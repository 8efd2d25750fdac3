/*
 * Edits the second column of a row through one hidden TextBox hosted inside the list. BeginEdit
 * places it over the cell. EndEdit hides it and, when the edit is accepted, copies its text to the
 * cell and to the list entry at the same index. _editIndex is -1 whenever no edit is open, so a
 * later EndEdit, such as the one from Leave after Enter has already ended the edit, does nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using PrinterDriverDLL;

namespace LorbeLia.HelpWrappers
{
    /// <summary>
    /// A ListView of advanced label properties (name, value). A double-click edits the value in
    /// place; Enter or leaving the box writes it into the item and into AdvancedLabelPropertieses.
    /// </summary>
    public class EditableAdvancedProperties : ListView
    {
        private readonly TextBox _editBox = new TextBox { Visible = false };
        private int _editIndex = -1;

        public List<PrinterDriver.strucAdvancedLabelProperties> AdvancedLabelPropertieses { get; set; }

        public EditableAdvancedProperties()
        {
            Controls.Add(_editBox);
            _editBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Return) EndEdit(true);
                else if (e.KeyCode == Keys.Escape) EndEdit(false);
            };
            _editBox.Leave += (sender, e) => EndEdit(true);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            if (SelectedIndices.Count > 0)
                BeginEdit(SelectedIndices[0]);
        }

        public void BeginEdit(int index)
        {
            // Each row needs at least two subitems; otherwise the indexing throws.
            ListViewItem.ListViewSubItem value = Items[index].SubItems[1];
            _editIndex = index;
            _editBox.Bounds = value.Bounds;
            _editBox.Text = value.Text;
            _editBox.Visible = true;
            _editBox.Focus();
        }

        public void EndEdit(bool accept)
        {
            if (_editIndex < 0)
                return;
            int index = _editIndex;
            // Reset before hiding the box, so a Leave raised while the focus moves finds no open
            // edit.
            _editIndex = -1;
            _editBox.Visible = false;
            if (!accept)
                return;
            Items[index].SubItems[1].Text = _editBox.Text;
            // Rows are matched to the list by position, so both must be in the same order. A row
            // past the list's end updates only its cell.
            if (AdvancedLabelPropertieses != null && index < AdvancedLabelPropertieses.Count)
            {
                // The entry is read, changed and stored back by index, which keeps the change even
                // if the entry type is a value type.
                PrinterDriver.strucAdvancedLabelProperties property = AdvancedLabelPropertieses[index];
                property.Value = _editBox.Text;
                AdvancedLabelPropertieses[index] = property;
            }
        }
    }
}
