/*
 * Tests the WorkInProgress dialog: how its progress value is bounded, how it treats the
 * controller's abort flag on load and on close, and what its Cancel button does after the Yes/No
 * question. Each test shows the dialog so its load runs, and it finds controls by their names.
 * Controller.AboardCommunication is static and shared by every test, so each test sets or reads it
 * only after its own dialog has loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SecurityEscort.BaseComm;
using Xunit;

namespace SecurityEscort.UtilityTool.Tests
{
    public class WorkInProgressTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws when no control, or more than one, has the name, so a renamed control
            // fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void ProgressNeverMovesBackAndStopsAt100()
        {
            using (WorkInProgress dialog = new WorkInProgress("Scanning"))
            {
                dialog.Show();
                Assert.Equal("Scanning", dialog.LabelInformationText);
                Assert.NotNull(Find<PictureBox>(dialog, "pictureBox1").Image);

                dialog.ProgressBarValue = 40;
                dialog.ProgressBarValue = 30;
                // Setting 30 after 40 gives 41: the lower value is not taken, and the bar moves up
                // by one.
                Assert.Equal(41, dialog.ProgressBarValue);
                dialog.ProgressBarValue = 150;
                // A value above 100 is held at 100.
                Assert.Equal(100, dialog.ProgressBarValue);
                dialog.ResetProgressBar();
                Assert.Equal(0, dialog.ProgressBarValue);

                dialog.ChangeButtonVisibility(false);
                Assert.False(Find<Button>(dialog, "CancelProgress").Visible);
            }
        }

        [Fact]
        public void LoadingClearsTheAbortFlagAndClosingRaisesIt()
        {
            // The flag is raised before the dialog loads, so the clearing done by loading can be
            // seen.
            Controller.AboardCommunication = true;
            using (WorkInProgress dialog = new WorkInProgress("Scanning"))
            {
                dialog.Show();
                Assert.False(Controller.AboardCommunication);
                dialog.Close();
                Assert.True(Controller.AboardCommunication);
            }
        }

        // Clicks Cancel and answers the question with the given button; returns what the
        // controller wrote.
        private static string Cancel(WorkInProgress dialog, DialogResult answer)
        {
            // Console output is captured to see whether the controller wrote its message, then
            // restored afterwards.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            using (Timer timer = new Timer())
            {
                // The question is modal, so PerformClick returns only after it closes; the timer
                // ticks inside that modal loop, finds the question by its caption and answers it
                // by setting DialogResult.
                timer.Tick += delegate
                {
                    Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "WARNING!!");
                    if (question != null) question.DialogResult = answer;
                };
                timer.Start();
                Find<Button>(dialog, "CancelProgress").PerformClick();
            }
            Console.SetOut(console);
            return output.ToString();
        }

        [Fact]
        public void CancelStopsListeningOnlyWhenConfirmed()
        {
            using (WorkInProgress dialog = new WorkInProgress("Scanning"))
            {
                dialog.Show();

                // Answering No writes nothing, and the flag cleared by Show stays clear.
                Assert.Equal("", Cancel(dialog, DialogResult.No));
                Assert.False(Controller.AboardCommunication);

                Assert.Contains("Stopped listening", Cancel(dialog, DialogResult.Yes));
                Assert.True(Controller.AboardCommunication);
                // A confirmed cancel raises the flag but does not close the dialog.
                Assert.True(dialog.Visible);
            }
        }
    }
}
