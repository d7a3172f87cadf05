using System.Windows.Forms;

namespace UV_TransmittanceMeter.Data.Entity
{
    //提示框
    public delegate void MessageAction(string content, string title = null, DialogResult[] buttons = null, int delay = 0);
}
