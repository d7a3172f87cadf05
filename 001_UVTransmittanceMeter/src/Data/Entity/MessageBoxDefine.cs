/*
 * Declares the signature for showing a message and returning the chosen button.
 */
using System.Windows.Forms;

namespace UV_TransmittanceMeter.Data.Entity
{
    public delegate DialogResult MessageAction(string content, string title = null, DialogResult[] buttons = null, int delay =0);
}
