/*
 * Grades a result as 1, 2 or 3, and 0 is left unnamed.
 */
namespace VALMELIN.AnimalTracing
{
    public enum ProcessingResultStatus
    {
        OK = 1,
        Warnung = 2,
        Fehler = 3,
    }
}
