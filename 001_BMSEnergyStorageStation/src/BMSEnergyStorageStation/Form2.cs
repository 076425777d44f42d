/*
 * Blank Windows Forms window whose only setup is the designer-built InitializeComponent call.
 */
using System.Windows.Forms;


namespace BMSEnergyStorageStation
{
    public partial class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
        }
    }
}
