namespace IxteRia.Mobile.Repository.Test
{
    /// <summary>
    /// Registered in Locator for test wiring; holds nothing.
    /// </summary>
    public class TestRepository : ITestRepository
    {
    }
}
