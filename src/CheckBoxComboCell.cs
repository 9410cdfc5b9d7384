using System;
using System.Windows.Forms;

namespace SecurityEscort.UtilityTool
{
    // This derived DataGridViewTextBoxCell class creates a multi-select combo box 
    // that allows a user to make multiple selections.
    public class CheckBoxComboCell : DataGridViewTextBoxCell
    {
        // This CheckBoxComboCell custom cell implements 
        //      the following virtual functions of TextBoxCell:
        //   OnEnter
        //   OnLeave
        //   InitializeEditingControl
        //   Get and set EditType
        //   Get and set ValueType
        //   DefaultValue

        private const int cRowHeight = 22;

        public CheckBoxComboCell()
        {
        }

        #region Base class overrides
        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            base.OnEnter(rowIndex, throughMouseClick);
            
        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            // This method changes the current row size back to normal.
            // User may have not clicked on a 'checkbox' to my unexpanded combobox control.
            this.DataGridView.Rows[rowIndex].Height = CheckBoxComboCell.cRowHeight; 

            CheckBoxComboColumn ComboColumn
                    = (CheckBoxComboColumn)this.DataGridView.Columns[this.DataGridView.CurrentCell.ColumnIndex];
             // Only Added and Deleted differ from the cell's starting selection. Initial and
             // Unselected mean nothing changed.
             for (int i =0; i < ComboColumn.AllItems.Count; i++)
            {
                if (ComboColumn.GetItemState(i) == CheckBoxComboColumn.ItemState.Added
                     || ComboColumn.GetItemState(i) == CheckBoxComboColumn.ItemState.Deleted)
                    {
                        AddedOrDeletedRoleEventArgs args = new AddedOrDeletedRoleEventArgs();
                        args.CurrentRow = this.DataGridView.CurrentCell.RowIndex;
                        args.CurrentCol = this.DataGridView.CurrentCell.ColumnIndex;
                        args.ItemState = ComboColumn.GetItemState(i);
                        args.Role = ComboColumn.AllItems[i];
                        ComboColumn.OnAddedOrDeletedRole(args);
                    }
             }
        }

        public override void InitializeEditingControl(int rowIndex,
                                  object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
           try
            {
                // A null value becomes an empty string, which the editor's setter turns into an
                // empty list.
                if (initialFormattedValue == null) initialFormattedValue = string.Empty;

                // On .NET Framework the base call puts the editor into the grid's editing panel.
                // Mono's grid has placed it already, and there the base call would replace it with
                // a text box.
                if (this.DataGridView.EditingControl.Parent == null)
                    base.InitializeEditingControl(
                        rowIndex, initialFormattedValue, dataGridViewCellStyle);

                // Access the new editing control.
                CheckBoxComboEditingControl CheckBoxComboEditor = (CheckBoxComboEditingControl)this.DataGridView.EditingControl;
                // Mono hands the editor its grid only after this call, and setting the items below
                // already reads it.
                CheckBoxComboEditor.EditingControlDataGridView = this.DataGridView;
                // The grid may reuse the editor, and its setter keeps a list that already shows the
                // value: start each edit from an empty list.
                CheckBoxComboEditor.Items.Clear();

                // This 200-pixel height is temporary: PrepareEditingControlForEdit later sizes
                // both the row and the editor to the item count.
                CheckBoxComboEditor.Height = 200;

                // Set the items in the combo box.
                CheckBoxComboEditor.EditingControlFormattedValue = this.Value;
                // For example, if the cell contains a String with the value “101101011”
                // (as indicated by the Value property)
                // then newControl should be initialized with the items and selections of the “101101011” value 
                // (which are described by the EditingControlFormattedValue property).
                // Formatted.. means this is the control's Text property's current value.
            
                    // Sets initial cell height to the normal row height.
                    this.DataGridView.Rows[rowIndex].Height = CheckBoxComboCell.cRowHeight;
            }
            catch (Exception)
            {
            }
        }

        public override Type EditType
        {
            // Reading this property has a side effect: it resets the cell's own row to 22 pixels.
            get
            {
                // Changes cell height back to its initial height. A cell of a shared row, or one
                // outside a grid, has no row index.
                if (this.RowIndex >= 0) this.DataGridView.Rows[this.RowIndex].Height = CheckBoxComboCell.cRowHeight;
                // Return the type of the editing contol that CheckBoxComboCell uses.
                return typeof(CheckBoxComboEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Changes cell height back to its initial height.
                if (this.RowIndex >= 0) this.DataGridView.Rows[this.RowIndex].Height = CheckBoxComboCell.cRowHeight;
               return typeof(string);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // The default value for a new row is an empty string.
                return string.Empty;
            }
        }
        #endregion
    }
}
