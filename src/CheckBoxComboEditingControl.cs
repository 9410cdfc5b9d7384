using System;
using System.Windows.Forms;
using System.Text;

namespace SecurityEscort.UtilityTool
{
    /// <summary>
    /// Checked list used as the grid's editor. The cell value is a semicolon-separated list of
    /// checked items. Checking and unchecking updates the item states kept on the column.
    /// </summary>
    internal class CheckBoxComboEditingControl : CheckedListBox, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private bool valueChanged = false;
        private int lRowIndex;
        private bool preserveStates;

        private const int cRowHeight = 22;

        public bool PreserveItemStates
        {
            get
            {
                return preserveStates;
            }
            set
            {
                 preserveStates = value;
            }
        }

        public CheckBoxComboEditingControl()
        {
            this.Visible = true;
            CheckOnClick = true;
        }
        #region Members of IDataGridViewEditingControl

        public object EditingControlFormattedValue
        {
            get
            {
                string sValue = "";
                // Instantiate a StringBuilder to temporarily hold CheckedItems.
                StringBuilder sbValues = new StringBuilder();
                // Get all items that are checked.
                foreach (object checkedItem in CheckedItems)
                {
                    // Concatenate the items into a string 
                    // separated with a semi-colon.
                    sbValues.Append(checkedItem.ToString());
                    // Append semi-colon separator.
                    sbValues.Append(";");
                }
                // Get a StringBuilder instance as a string.
                sValue = sbValues.ToString();
                // Remove the last semi-colon from the end of sValue.
                int nLast = sValue.LastIndexOf(';');
                // With "A" and "B" checked the value is "A;B". With nothing checked it is an empty
                // string.
                if (nLast > 0 && nLast == sValue.Length - 1) sValue = sValue.Remove(nLast, 1);

                // Return the string
                return sValue;
            }
            set
            {
                string sValue = value as string;
                // Mono's grid sets the value again after PrepareEditingControlForEdit, to the
                // checked items that the list already shows: the list, and the column's unchecked
                // items in it, stay as they are.
                if (sValue == (string)EditingControlFormattedValue) return;
                if (!string.IsNullOrEmpty(sValue))
                {
                    // Split the string by semi-colons to get each item.
                    string sepStr = ";";
                    // Every part becomes a checked item, empty parts included: "A;;B" gives A, an
                    // empty item and B. Duplicates are kept.
                    string[] aItems = sValue.Split(sepStr.ToCharArray());
                    // Clear the list.
                    this.Items.Clear();
                    foreach (string item in aItems)
                    {
                        // Repopulate the list using the semi-colon delimited items from the cell.
                        this.Items.Add(item, true);
                    }
                }
                else
                    this.Items.Clear();
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // return the formatted value.
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Applies the column's Font styles to the check box list.
            if (dataGridViewCellStyle == null) throw new ArgumentNullException("dataGridViewCellStyle");

            // After the font, the row is sized as PrepareEditingControlForEdit sizes it, with one
            // spare row of room: 3 items give 88 pixels, and an empty list one 22-pixel row.
            this.Font = dataGridViewCellStyle.Font;

            // Increases the height of the row 
            // by a multiple of the number of users and roles.
            dataGridView.Rows[lRowIndex].Height = (this.Items.Count+1) * CheckBoxComboEditingControl.cRowHeight;

        }

        public int EditingControlRowIndex
        {
            get
            {
                return lRowIndex;
            }
            set
            {
                lRowIndex = value;
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Determine whether the Keys is a seed for the editing cell.
            switch (key & Keys.KeyCode)
            {
                // The mask strips modifiers, so Shift or Ctrl with these keys also stays in the
                // list. Paging, Home, End and the arrows move between items instead of leaving the
                // cell.
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // The current editor needs this Key.
                    return true;
                default:
                    // This is not a seed key.
                    // Dont' let the DataGridView process this key.
                    return false;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {

            // This is where the content for the editor gets created.  

            // Add the current column's items that are not yet in the list.
            CheckBoxComboColumn ComboColumn = (CheckBoxComboColumn)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex];

            foreach (string oItem in ComboColumn.AllItems)
            {
                // Items from the cell value are already present and checked, so the column's other
                // items are appended unchecked after them. Only Uninitialized items move to
                // Unselected, so a later check counts as Added. Names in the cell but not in the
                // column stay in the list with no state.
                if (!Items.Contains(oItem))                 // Means 'Unselected' as default.
                {
                    //Display as unselected, not checked.
                    Items.Add(oItem, false);                 
                    // Update Item states for default objects in ComboColumn.
                    if (ComboColumn.GetItemState(oItem) == CheckBoxComboColumn.ItemState.Uninitialized)
                        ComboColumn.SetItemState(CheckBoxComboColumn.ItemState.Unselected, oItem);
                }
            }

            // Sets height of cell wide enough to fit all members in list.
            dataGridView.Rows[lRowIndex].Height = (Items.Count+1) * CheckBoxComboEditingControl.cRowHeight;
            // One spare row of room: 4 items give 5 × 22 = 110 pixels, and the editor takes the
            // same height.
            this.Height = dataGridView.Rows[lRowIndex].Height;
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        public bool EditingControlValueChanged
        {
            // Reading this collapses the row to 22 pixels, so any check of the flag by the grid
            // also shrinks the row.
            get
            {
                // User selected or unselected something else in the cell.
                // So, sets cell back to its normal height.
                dataGridView.Rows[lRowIndex].Height = CheckBoxComboEditingControl.cRowHeight;

                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }
        #endregion
        /// <summary>
        /// ItemCheck is raised before the check changes, so CheckedItems and the formatted value
        /// still show the old selection here.
        /// </summary>
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            // Allow the CheckedListBox to process the event.
            base.OnItemCheck(ice);

            // Obtain the index of the item that was clicked.
            int index = ice.Index;
            CheckBoxComboColumn ComboColumn = (CheckBoxComboColumn)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex];

            // Get the state of the item that was clicked.
            string currentItem = Items[index].ToString();
#region State management.  
            // A click that changes nothing returns early and leaves the editor clean.
            if (ice.NewValue == ice.CurrentValue)
            return;   // no change
#region Passed muster
#region Checked
            // On check: Uninitialized becomes Initial, Unselected becomes Added, and Deleted
            // becomes Initial again. On uncheck: Initial becomes Deleted and Added becomes
            // Unselected. Any other state is left as it is, but the cell is still marked dirty.
            if(ice.NewValue == CheckState.Checked)
            {
                if(ComboColumn.GetItemState(currentItem) == CheckBoxComboColumn.ItemState.Uninitialized)
                    ComboColumn.SetItemState(CheckBoxComboColumn.ItemState.Initial, currentItem);    // switch to Initial
                else if(ComboColumn.GetItemState(currentItem) == CheckBoxComboColumn.ItemState.Unselected)
                    ComboColumn.SetItemState(CheckBoxComboColumn.ItemState.Added, currentItem);   // switch to Added.
                else if (ComboColumn.GetItemState(currentItem) == CheckBoxComboColumn.ItemState.Deleted)
                    ComboColumn.SetItemState(CheckBoxComboColumn.ItemState.Initial, currentItem);  // switch back to Initial
            }
#endregion
#region Unchecked
            else if(ice.NewValue == CheckState.Unchecked)
            // If this item was Checked to indicate it is Added,
            // change this item back to Unselected.
            {
                if(ComboColumn.GetItemState(currentItem) == CheckBoxComboColumn.ItemState.Initial)
                    ComboColumn.SetItemState(CheckBoxComboColumn.ItemState.Deleted, currentItem);  // switch to Deleted
                else if(ComboColumn.GetItemState(currentItem) == CheckBoxComboColumn.ItemState.Added)
                    ComboColumn.SetItemState(CheckBoxComboColumn.ItemState.Unselected, currentItem);   // switch back to Unselected
            }
#endregion
#endregion            
            // Set current editor to dirty.
            valueChanged = true;

            // Notify the current DataGridView.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
#endregion

        }
    }
}
