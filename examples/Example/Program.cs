/*
 * Builds a window with a user grid and a progress button, then runs it as the program's message
 * loop. Each command-line argument becomes a choice in the Roles column, and each role change is
 * printed to the console with its row and column. The button opens a modal progress dialog owned
 * by the form. A 100 ms timer raises the dialog's value by 2 per tick, so the bar takes 50 ticks,
 * about five seconds, to reach 100. The timer closes the dialog at 100 or once the controller's
 * abort flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SecurityEscort.BaseComm;

namespace SecurityEscort.UtilityTool.Example
{
    // A grid whose Roles column offers the command-line arguments, and a button that shows the
    // WorkInProgress dialog.
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its message loop and for COM-based
        /// features such as the clipboard and drag and drop.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            MainForm form = new MainForm();
            form.Text = "Example";
            form.ClientSize = new Size(420, 300);
            form.StartPosition = FormStartPosition.CenterScreen;

            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            // Cells enter edit as soon as they get focus, so the Roles list opens without an extra
            // click or key.
            grid.EditMode = DataGridViewEditMode.EditOnEnter;
            grid.Columns.Add("User", "User");
            CheckBoxComboColumn roles = new CheckBoxComboColumn();
            roles.Name = "Roles";
            roles.HeaderText = "Roles";
            roles.Width = 200;
            // A repeated argument is offered once; the tests expect AddItem to throw on an empty
            // string, so an empty argument stops startup here.
            foreach (string item in args) roles.AddItem(item);
            roles.AddedOrDeletedRole += delegate(object sender, AddedOrDeletedRoleEventArgs e)
            {
                Console.WriteLine("Row {0}, column {1}: {2} {3}", e.CurrentRow, e.CurrentCol, e.ItemState, e.Role);
            };
            grid.Columns.Add(roles);

            Button button = new Button();
            button.Text = "Work in progress";
            button.Dock = DockStyle.Bottom;
            button.Click += delegate
            {
                // Both are disposed when ShowDialog returns, which also stops the timer.
                using (WorkInProgress dialog = new WorkInProgress("Working..."))
                using (Timer timer = new Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += delegate
                    {
                        dialog.ProgressBarValue = dialog.ProgressBarValue + 2;
                        // Ticks go on until the dialog has closed: a close asked for while the
                        // Cancel question is open does not take.
                        if (dialog.ProgressBarValue >= 100 || Controller.AboardCommunication) dialog.Close();
                    };
                    timer.Start();
                    // ShowDialog blocks this handler but runs its own message loop, which is why
                    // the timer's ticks still arrive.
                    dialog.ShowDialog(form);
                }
            };

            // The Fill grid is added before the Bottom button: docking is laid out from the last
            // added control, so the button takes its strip first and the grid fills the rest.
            form.Controls.Add(grid);
            form.Controls.Add(button);
            // Blocks until the form is closed.
            Application.Run(form);
        }
    }
}
