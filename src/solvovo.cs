/*
 * A Windows Forms window whose constructor only sets its title.
 */
using System.Windows.Forms;

namespace solvovo
{
    public class solvovo : Form
    {
        public solvovo()
        {
            Text = "Gormática";
        }
    }
}
