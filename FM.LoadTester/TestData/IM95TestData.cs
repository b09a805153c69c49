using System.Collections.Generic;
using System.Xml.Linq;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// Test data source; Initalize must be called before the getter is used.
    /// </summary>
    public interface IM95TestData
    {
        IList<XElement> GetSignedM95Messages();
        void Initalize();
    }
}
