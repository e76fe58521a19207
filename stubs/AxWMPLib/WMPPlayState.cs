// Stand-in for the Windows Media Player interop enum WMPLib.WMPPlayState (COM, Windows-only, served by no
// registry): the play states AxWMPLib.AxWindowsMediaPlayer reports.
namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined = 0,
        wmppsStopped = 1,
    }
}
