/*
 * A borderless progress dialog shows a status label and a progress bar, and lets the user stop the
 * controller's communication through the static Controller.AboardCommunication flag. Loading the
 * form clears that flag. Closing the form sets it, and so does confirming Cancel. The progress
 * setter and two helpers catch exceptions and log them through the log4net logger made in the
 * constructor, so these failures never reach the caller.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using SecurityEscort.BaseComm;

namespace SecurityEscort.UtilityTool
{
    public partial class WorkInProgress : Form
    {
        private ILog s_Log;
        public string LabelInformationText
        {
            get { return labelInformation.Text; }
            set { labelInformation.Text = value; }
        }
        public int ProgressBarValue
        {
            get { return progressBar.Value; }
            set
            {
                try
                {
                    // The bar never moves backward, and values are capped at 100: with the bar at
                    // 40, setting 30 gives 41; at 100, setting 50 gives 101, capped to 100.
                    if (progressBar.Value > value)
                    {
                        value = progressBar.Value + 1;
                    }
                   
                        progressBar.Value = (Math.Min(value, 100));
                }
                catch (Exception eX)
                {
                    s_Log.Error(MethodBase.GetCurrentMethod().Name + "():", eX);
                }   
            }
        }

        public WorkInProgress(string labelInformationText)
        {
            InitializeComponent();
            s_Log = LogManager.GetLogger(typeof(WorkInProgress));

            labelInformation.Text = labelInformationText;
            progressBar.Value = 0;
        }
       

        private void WorkInProgress_Load(object sender, EventArgs e)
        {
            // Each time the form loads, it clears a stop that was requested while an earlier
            // dialog was shown.
            Controller.AboardCommunication = false;
        }

        public void ChangeButtonVisibility(bool status) 
        {
            try
            {
                CancelProgress.Visible = status;
            }
            catch (Exception eX)
            {
                s_Log.Error(MethodBase.GetCurrentMethod().Name + "():", eX);
            }
        }

        public void ResetProgressBar()
        {
            try
            {
                progressBar.Value = 0;
            }
            catch (Exception eX)
            {
                s_Log.Error(MethodBase.GetCurrentMethod().Name + "():", eX);
            }
        }

        private void Progressbar_close(object sender, EventArgs e)
        {
            string message = "Are you sure you want to terminate the current progress ?";
            DialogResult dialogResult = MessageBox.Show(message, "WARNING!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Answering No leaves the flag unchanged and keeps the dialog open.
            if (dialogResult == DialogResult.Yes)
            {
                Controller.AboardCommunication = true;
                // A new MainForm is created here and is not shown; its controller is told to stop
                // listening.
                MainForm mf = new MainForm();
                mf.controller.StopListenTestMessagesFromATTransmitters();
            }
        }

        /// <summary>
        ///  In the event that the progress bar form closes
        ///  with out the AboardProgressBarButton being clicked
        ///  we still need to stop the controller fom listening
        /// </summary>
        private void Progressbar_FormClose(object sender, EventArgs e)
        {
            // This runs on every close, including after a confirmed Cancel, so the flag always
            // ends up set.
            Controller.AboardCommunication = true;
        }

        private void groupBoxControls_Enter(object sender, EventArgs e)
        {

        }


    }
}
