using Utils;

namespace Repetrel.view
{
    /// <summary>
    /// The sound settings: whether the program plays its sounds (registry value "soundsOn").
    /// The main window only creates it, which loads the setting.
    /// </summary>
    public class SoundConfig
    {
        public static bool soundsOn = true;

        public SoundConfig()
        {
            soundsOn = RegMemory.GetBool("soundsOn", true);
        }
    }
}
