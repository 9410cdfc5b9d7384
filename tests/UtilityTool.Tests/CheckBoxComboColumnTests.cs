/*
 * Checks CheckBoxComboColumn on its own, without a grid: its item list, the type its cell template
 * accepts, and lookups of each item's state. Each test builds a fresh column, so no state carries
 * from one test to the next.
 */
using System;
using System.Windows.Forms;
using Xunit;

// Forms share the one display: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SecurityEscort.UtilityTool.Tests
{
    public class CheckBoxComboColumnTests
    {
        [Fact]
        public void AddItemDropsDuplicatesAndRefusesNullOrEmpty()
        {
            CheckBoxComboColumn column = new CheckBoxComboColumn();
            column.AddItem("Reader");
            column.AddItem("Writer");
            // The repeated Reader leaves the list as it was: two entries in first-added order.
            column.AddItem("Reader");

            Assert.Equal(new[] { "Reader", "Writer" }, column.AllItems);
            Assert.Throws<ArgumentNullException>(() => column.AddItem(null));
            // Assert.Throws demands the exact type, so null and empty are told apart even though
            // ArgumentNullException derives from ArgumentException.
            Assert.Throws<ArgumentException>(() => column.AddItem(""));
        }

        [Fact]
        public void CellTemplateRefusesAnotherCellType()
        {
            CheckBoxComboColumn column = new CheckBoxComboColumn();
            column.CellTemplate = new CheckBoxComboCell();

            // The refused set must leave the earlier template in place, which the next line
            // checks.
            Assert.Throws<InvalidCastException>(() => column.CellTemplate = new DataGridViewCheckBoxCell());
            Assert.IsType<CheckBoxComboCell>(column.CellTemplate);
        }

        [Fact]
        public void ItemStatesAreKeptByNameAndIndex()
        {
            CheckBoxComboColumn column = new CheckBoxComboColumn();
            column.AddItem("Reader");
            column.AddItem("Writer");
            // A newly added item starts Uninitialized before any state is set.
            Assert.Equal(CheckBoxComboColumn.ItemState.Uninitialized, column.GetItemState("Reader"));

            column.SetItemState(CheckBoxComboColumn.ItemState.Added, "Writer");

            Assert.Equal(CheckBoxComboColumn.ItemState.Added, column.GetItemState("Writer"));
            // Index 1 is Writer, the second item added, so the name and the position reach the
            // same state.
            Assert.Equal(CheckBoxComboColumn.ItemState.Added, column.GetItemState(1));
            Assert.Equal(CheckBoxComboColumn.ItemState.Uninitialized, column.GetItemState(0));
            // A name not in the list gives Uninitialized rather than throwing.
            Assert.Equal(CheckBoxComboColumn.ItemState.Uninitialized, column.GetItemState("Unknown"));
        }
    }
}
