/*
 * Fills the slicer profile lists from the composer's folders: InitSlicerConfiguration passes each
 * combo box and its folder to Fill, which lists the .ini files found there. All five filament
 * boxes read the same folder, so they offer identical choices. It must run after projectComposer
 * is set, because a null composer leaves every list empty.
 */
using System.IO;
using System.Windows.Forms;

namespace Repetrel.Panel
{
    /// <summary>The external slicer's settings: print, printer and five filament profiles (.ini files in the composer's print, printer and filament folders).</summary>
    public class PanelPrusaSlicerConfig : UserControl
    {
        public ProjectComposer projectComposer;
        public ComboBox comboSlicePrintSettings, comboSlicePrinterSettings;
        public ComboBox comboSliceFilamentSettings1, comboSliceFilamentSettings2, comboSliceFilamentSettings3, comboSliceFilamentSettings4, comboSliceFilamentSettings5;

        public PanelPrusaSlicerConfig()
        {
            comboSlicePrintSettings = PanelLayout.Row(this, "Print settings", new ComboBox());
            comboSlicePrinterSettings = PanelLayout.Row(this, "Printer settings", new ComboBox());
            comboSliceFilamentSettings1 = PanelLayout.Row(this, "Filament 1", new ComboBox());
            comboSliceFilamentSettings2 = PanelLayout.Row(this, "Filament 2", new ComboBox());
            comboSliceFilamentSettings3 = PanelLayout.Row(this, "Filament 3", new ComboBox());
            comboSliceFilamentSettings4 = PanelLayout.Row(this, "Filament 4", new ComboBox());
            comboSliceFilamentSettings5 = PanelLayout.Row(this, "Filament 5", new ComboBox());
            PanelLayout.NameFields(this);
        }

        /// <summary>Lists the profiles found in the folders; a folder that is not set or missing gives an empty list.</summary>
        public void InitSlicerConfiguration()
        {
            // Null-conditional access lets the lists be filled, though empty, before a composer is
            // attached.
            Fill(comboSlicePrintSettings, projectComposer?.printFolder);
            Fill(comboSlicePrinterSettings, projectComposer?.printerFolder);
            foreach (ComboBox cb in new[] { comboSliceFilamentSettings1, comboSliceFilamentSettings2, comboSliceFilamentSettings3, comboSliceFilamentSettings4, comboSliceFilamentSettings5 })
                Fill(cb, projectComposer?.filamentFolder);
        }

        static void Fill(ComboBox cb, string folder)
        {
            // Clearing first means that calling again replaces the lists instead of adding
            // duplicates.
            cb.Items.Clear();
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) return;
            // Only .ini files directly in the folder count, and each is shown by its file name
            // without the folder or extension, so "PLA.ini" appears as "PLA".
            foreach (string f in Directory.GetFiles(folder, "*.ini"))
                cb.Items.Add(Path.GetFileNameWithoutExtension(f));
        }
    }
}
