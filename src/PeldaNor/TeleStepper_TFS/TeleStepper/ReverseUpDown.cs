using System.Windows.Forms;

namespace TeleStepper
{
    // *****************************************************************
    // Up/down for ceiling mounted stands: the up arrow lowers the value
    // and the down arrow raises it
    // *****************************************************************
    public class ReverseUpDown : NumericUpDown
    {
        public override void UpButton()
        {
            base.DownButton();
        }

        public override void DownButton()
        {
            base.UpButton();
        }
    }
}
