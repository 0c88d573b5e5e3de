/*
 * Empty class with no members; it carries no data.
 */
namespace BrivaRix.CallaVik.WordBound
{
    public class PlayUEGridRecordData
    {
    }
}
