/*
 * Base for load-test data kept as XML files embedded in this assembly; a subclass passes a file
 * name to LoadXmlResource and gets back the root element.
 */
using System;
using System.Xml.Linq;

namespace FM.LoadTester.TestData
{
    /// <summary>
    /// Test data kept as XML resources of this assembly, under TestData.
    /// </summary>
    public abstract class TestDataBase
    {
        protected static XElement LoadXmlResource(string name)
        {
            // The resource name is the namespace plus the name, e.g. "Patients.xml" gives
            // FM.LoadTester.TestData.Patients.xml.
            var resourceName = typeof(TestDataBase).Namespace + "." + name;
            using (var stream = typeof(TestDataBase).Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                {
                    throw new Exception(string.Format("Test data resource {0} is missing", resourceName));
                }
                return XElement.Load(stream);
            }
        }
    }
}
