using System;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// Test data source; Initalize must be called before GetUserId is used.
    /// </summary>
    public interface IUserTestData
    {
        void Initalize();

        Guid GetUserId();

        string GetUserName();
    }
}
