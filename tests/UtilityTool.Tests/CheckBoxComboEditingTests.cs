/*
 * Drives the Roles column through a shown grid: opening a cell's editor, toggling items,
 * committing by moving the current cell, and sizing and reusing the editor across rows. EditRoles
 * builds the same setup for each test and leaves the Roles cell of row 0 in edit. Events are
 * collected in a list, so both their content and their order can be checked. The form is disposed
 * at the end of each test, so no grid outlives its test.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SecurityEscort.UtilityTool.Tests
{
    public class CheckBoxComboEditingTests
    {
        // A shown grid as the example joins it: a text column and a Roles column offering Reader,
        // Writer and Admin, with one row whose roles are "Reader;Writer", its Roles cell in edit.
        private static DataGridView EditRoles(Form form, CheckBoxComboColumn roles)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.Columns.Add("User", "User");
            foreach (string item in new[] { "Reader", "Writer", "Admin" }) roles.AddItem(item);
            grid.Columns.Add(roles);
            form.Controls.Add(grid);
            form.Show();
            grid.Rows.Add("Alice", "Reader;Writer");
            // Column 1 is Roles, because User was added first.
            grid.CurrentCell = grid[1, 0];
            // BeginEdit returns false if the cell did not enter edit, so a failed setup stops here
            // rather than in a later assert.
            Assert.True(grid.BeginEdit(true));
            return grid;
        }

        [Fact]
        public void EditingChecksTheCellsItemsAndCommitsTheCheckedOnes()
        {
            using (Form form = new Form())
            {
                CheckBoxComboColumn roles = new CheckBoxComboColumn();
                List<AddedOrDeletedRoleEventArgs> events = new List<AddedOrDeletedRoleEventArgs>();
                roles.AddedOrDeletedRole += (sender, e) => events.Add(e);
                DataGridView grid = EditRoles(form, roles);

                CheckedListBox editor = Assert.IsAssignableFrom<CheckedListBox>(grid.EditingControl);
                // The editor lists every column item in added order and checks the names found in
                // the cell's semicolon-separated value.
                Assert.Equal(new[] { "Reader", "Writer", "Admin" }, editor.Items.Cast<string>());
                Assert.Equal(new[] { "Reader", "Writer" }, editor.CheckedItems.Cast<string>());
                Assert.Equal(88, editor.Height);

                editor.SetItemChecked(0, false);
                editor.SetItemChecked(2, true);
                // Moving the current cell ends the edit and commits the editor's checks to the
                // cell.
                grid.CurrentCell = grid[0, 0];

                // The committed value joins the checked items with ";" in list order: Writer and
                // Admin, with Reader dropped.
                Assert.Equal("Writer;Admin", grid[1, 0].Value);
                Assert.Equal(CheckBoxComboColumn.ItemState.Deleted, roles.GetItemState("Reader"));
                // Writer was checked both before and after the edit, so it stays Initial; only
                // items whose check changed become Added or Deleted.
                Assert.Equal(CheckBoxComboColumn.ItemState.Initial, roles.GetItemState("Writer"));
                Assert.Equal(CheckBoxComboColumn.ItemState.Added, roles.GetItemState("Admin"));
                // One event for each changed item, none for Writer, raised in list order, and each
                // carries row 0 and column 1 of the edited cell.
                Assert.Equal(new[] { "Deleted Reader 0 1", "Added Admin 0 1" },
                    events.Select(e => e.ItemState + " " + e.Role + " " + e.CurrentRow + " " + e.CurrentCol));
            }
        }

        [Fact]
        public void RowsAreSizedByTheCellsOwnRowAndItems()
        {
            using (Form form = new Form())
            {
                DataGridView grid = EditRoles(form, new CheckBoxComboColumn());
                // A style applied again during the edit keeps the row at three items and a spare.
                ((IDataGridViewEditingControl)grid.EditingControl).ApplyCellStyleToEditingControl(grid[1, 0].InheritedStyle);
                // The row takes the editor's height, the same 88 that the first test reads from
                // the editor.
                Assert.Equal(88, grid.Rows[0].Height);

                // Bob's cell, edited in the second row, edits again once the first row is gone.
                grid.Rows.Add("Bob", "Admin");
                grid.CurrentCell = grid[1, 1];
                Assert.True(grid.BeginEdit(true));
                // Moving to the User cell ends the edit on Bob's Roles cell before row 0 is
                // removed.
                grid.CurrentCell = grid[0, 1];
                grid.AllowUserToAddRows = false;
                grid.Rows.RemoveAt(0);
                // Bob is now row 0, while the editor was last used for row 1.
                grid.CurrentCell = grid[1, 0];
                Assert.True(grid.BeginEdit(true));
            }
        }

        [Fact]
        public void ArrowsStayInTheListAndLettersGoToTheGrid()
        {
            using (Form form = new Form())
            {
                IDataGridViewEditingControl editor = (IDataGridViewEditingControl)EditRoles(form, new CheckBoxComboColumn()).EditingControl;

                // Up and Down, with or without Control, stay with the list so they move between
                // its items.
                Assert.True(editor.EditingControlWantsInputKey(Keys.Up, true));
                Assert.True(editor.EditingControlWantsInputKey(Keys.Down | Keys.Control, true));
                // A letter is handed back to the grid.
                Assert.False(editor.EditingControlWantsInputKey(Keys.A, true));
            }
        }
    }
}
