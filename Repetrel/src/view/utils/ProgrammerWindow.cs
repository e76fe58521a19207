/*
 * Declares delegate signatures for arrow button value changes and switch button events.
 */
using System.Windows.Forms;

namespace Repetrel.view.utils
{
    public delegate void ArrowValueChanged(ArrowButton sender, string value);

}

namespace Repetrel.view
{
    public delegate void SwitchEventHandler(SwitchButton button);
}
