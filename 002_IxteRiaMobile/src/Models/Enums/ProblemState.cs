/*
 * Two-state status for a problem: pending or solved.
 */
namespace IxteRia.Mobile.Models.Enums
{
    public enum ProblemState
    {
        Pending, Solved
    }
}
