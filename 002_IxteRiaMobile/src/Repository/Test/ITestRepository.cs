/*
 * Declares no members, so any class can implement it trivially.
 */
namespace IxteRia.Mobile.Repository.Test
{
    public interface ITestRepository
    {
    }
}
