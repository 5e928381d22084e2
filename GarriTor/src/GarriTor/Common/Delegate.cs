/*
 * Defines a handler type carrying a sender, a connected flag and a progress object.
 */
using System.Windows.Forms;

namespace GarriTor.Common
{
    public delegate void mdl_bChangedSurfConnection(object sender, bool Connected, object ProgressWin);
}
