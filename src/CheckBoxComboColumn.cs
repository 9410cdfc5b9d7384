using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace SecurityEscort.UtilityTool
{
    /// <summary>
    /// Holds the selectable items for the whole column and one change state per item. The states
    /// belong to the column, so every row shares them.
    /// </summary>
    public class CheckBoxComboColumn : DataGridViewColumn
    {
        // This value type represents the state of each item 
        // in a CheckBoxComboColumn
        public enum ItemState { Uninitialized, Initial, Deleted, Unselected, Added }
        // Contains all the possible items to display 
        // in CheckBoxComboCell
        private Collection<string> mAllItems;

        #region AddedOrDeleteRole

        /// <summary>
        /// Declare the event using EventHandler<MyEventArgs> 
        /// </summary>
        public event EventHandler<AddedOrDeletedRoleEventArgs> AddedOrDeletedRole;

        /// <summary>
        /// Wrap event invocations inside a public virtual method
        /// to allow derived classes to override the event invocation behavior
        /// </summary>
        public virtual void OnAddedOrDeletedRole(AddedOrDeletedRoleEventArgs e)
        {
            // Invoke the event.
            if (AddedOrDeletedRole != null)
            {
                AddedOrDeletedRole(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Gets all of this cell current possible items.
        /// </summary>
        public ReadOnlyCollection<string> AllItems { get { return new ReadOnlyCollection<string>(mAllItems); } }

        // When this item in this column is clicked, its state changes.
        // For example, it may change from intially selected to deleted.
        // This array allows this change to be persistant.
        private ItemState[] ItemStates;

        /// <summary>
        /// Items not in the list are ignored. The state array is sized to the item count on the
        /// first call, so all items need to be added before any state is set.
        /// </summary>
        public void SetItemState(ItemState stateValue, string item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (string.IsNullOrEmpty(item)) throw new ArgumentException("item");

            int index = mAllItems.IndexOf(item);
            if (index >= 0)
            {
                // Lazy initialization of this array.
                if(ItemStates==null) ItemStates = new ItemState[mAllItems.Count];
                
                ItemStates[index] = stateValue;
            }
        }
        public ItemState GetItemState(int index)
        {
            // Until some state is set, every index reads as Uninitialized, even one past the end
            // of the item list.
            if (ItemStates == null) return ItemState.Uninitialized;
            return ItemStates[index];
        }
        public ItemState GetItemState(string item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (string.IsNullOrEmpty(item)) throw new ArgumentException("item");

            // A name not in the list reports Uninitialized instead of throwing.
            int index = mAllItems.IndexOf(item);
            if (index >= 0)
            {
                return GetItemState(index);
            }
            else
                return ItemState.Uninitialized;
        }
       
        public CheckBoxComboColumn()
            : base(new CheckBoxComboCell())
        {
            mAllItems = new Collection<string>();
        }

        public void AddItem(string item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (string.IsNullOrEmpty(item)) throw new ArgumentException("item");

            // Duplicates are dropped so each name keeps one index, which is also its index into
            // the state array.
            if (mAllItems.Contains(item)) return;

            mAllItems.Add(item);
        }

        #region Base class overrides
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null passes this check, so the template can still be cleared.
                if (value != null && !typeof(CheckBoxComboCell).IsAssignableFrom(value.GetType()))
                {
                    const string sInvalidCellTemplateMessage = "ComboCellInvalidCast";
                    throw new InvalidCastException(sInvalidCellTemplateMessage);
                }
                base.CellTemplate = value;
            }
        }
        #endregion
    }

    // EventArgs derived class for 
    // CheckBoxComboColumn.AddedOrDeleteRole event
    //
    public class AddedOrDeletedRoleEventArgs : EventArgs
    {
        #region Public definitions
        /// <summary>
        /// Client is 0, and SharePoint and ReportServer follow as 1 and 2.
        /// </summary>
        public enum SystemTier { Client=0, SharePoint, ReportServer };
        #endregion

        #region Private fields
        private int row;
        private int col;
        private CheckBoxComboColumn.ItemState state;
        private string user;
        private string displayName;
        private string role;
        private SystemTier tier;
        #endregion

        #region Public properties
        public SystemTier Tier { get { return tier; } set { tier = value; } }
        public int CurrentRow { get { return row; } set { row = value; } }
        public int CurrentCol { get { return col; } set { col = value; } }
        public CheckBoxComboColumn.ItemState ItemState { get { return state; } set { state = value; } }
        public string User { get { return user; } set { user = value; } }
        public string DisplayName { get { return displayName; } set { displayName = value; } }
        public string Role { get { return role; } set { role = value; } }
        #endregion
    }

}
