/*
 * A user control whose constructor runs the designer-generated component setup.
 */
using System.Windows.Forms;

namespace AlneTia.Controls
{
    public partial class ofra_dealincome_ctl : UserControl
    {
        public ofra_dealincome_ctl()
        {
            InitializeComponent();
        }
    }
}
