using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// Test data source for prescription items; Initalize must be called before any getter is used.
    /// </summary>
    public interface IVibItemTestData
    {
        void Initalize();

        VibItemInfoBase GetRenewableVibItem();

        VibItem GetSignedM1();

        VibItem GetSignedM5();

        VibItem GetVibItem();

        VibItem GetLibItem();

        VibItemInfoBase GetVibItemInfo();

        LibItemInfo GetLibItemInfo();
    }
}
