// Stand-in for 3ds Max's MaxCustomControls.MaxForm, the base of windows that 3ds Max hosts.
// Here it is a plain Form.
namespace MaxCustomControls
{
    public class MaxForm : System.Windows.Forms.Form
    {
    }
}
