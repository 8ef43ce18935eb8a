/*
 * An empty user control whose constructor only runs the designer setup, which sets font-based
 * autoscaling.
 */
using System.Windows.Forms;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public partial class ctlConnectInterface : UserControl
    {      
        public ctlConnectInterface()
        {
            InitializeComponent();         
        }                                                                    
    }
}
