namespace JalviBex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  Progress dialog shown while the lock is programmed.  Cancel ends the transmit.
    //--------------------------------------------------------------------------------------------------------------
    public partial class ProgrammingLockInteraction : Form
    {
        //--------------------------------------------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------------------------------------------
        public ProgrammingLockInteraction()
        {
            this.InitializeComponent();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Shows three lines of status in one colour.  Called from the serial port's thread as well,
        //               so the update is handed to the dialog's own thread there.
        //
        // Parameters:   strLine1, strLine2, strLine3 - the three lines of text
        //               clrText - their colour
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        public void UpdateLabel(string strLine1, string strLine2, string strLine3, Color clrText)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string, string, string, Color>(this.UpdateLabel), strLine1, strLine2, strLine3, clrText);
                return;
            }

            lblLine1.Text = strLine1;
            lblLine2.Text = strLine2;
            lblLine3.Text = strLine3;
            lblLine1.ForeColor = clrText;
            lblLine2.ForeColor = clrText;
            lblLine3.ForeColor = clrText;
        }// UpdateLabel
    }// ProgrammingLockInteraction

}// JalviBex
