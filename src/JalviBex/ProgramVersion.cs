namespace JalviBex
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  Help/Version dialog: the program's name and version
    //--------------------------------------------------------------------------------------------------------------
    public partial class ProgramVersion : Form
    {
        //--------------------------------------------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------------------------------------------
        public ProgramVersion()
        {
            // The labels are created in InitializeComponent, so it must run before their Text is
            // set.
            this.InitializeComponent();

            // Both come from this assembly, whose product and version the project file sets
            Assembly oAssembly = typeof(ProgramVersion).Assembly;
            // The assembly must carry an AssemblyProductAttribute; without one the lookup yields
            // null and reading Product throws.
            lblProductName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(oAssembly, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = "Version " + oAssembly.GetName().Version.ToString();
        }

        //--------------------------------------------------------------------------------------------------------------
        // Description:  Closes the dialog
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }// btnOK_Click
    }// ProgramVersion

}// JalviBex
