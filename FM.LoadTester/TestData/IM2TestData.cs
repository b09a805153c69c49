using System.Xml.Linq;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// Test data source; Initalize must be called before the getter is used.
    /// </summary>
    public interface IM2TestData
    {
        XElement GetSignedM2Message();
        void Initalize();
    }
}
