namespace Repetrel.model
{
    /// <summary>
    /// The model of the attached printer. The main window only creates it (its printer state
    /// lives in the print panel and the printer settings form); no member of it is used.
    /// </summary>
    public class PrinterModel
    {
    }
}
