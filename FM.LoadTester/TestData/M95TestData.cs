using System.Collections.Generic;
using System.Xml.Linq;

namespace FM.LoadTester.TestData
{
    public class M95TestData : TestDataBase, IM95TestData
    {
        /// <summary>
        /// The lock is static and shared by all instances, but the list is per instance.
        /// </summary>
        private static readonly object PadLock = new object();

        private List<XElement> signedM95Messages;

        /// <summary>
        /// Returns null until Initalize has been called.
        /// </summary>
        public IList<XElement> GetSignedM95Messages()
        {
            return signedM95Messages;
        }

        public void Initalize()
        {
            lock (PadLock)
            {
                // The resource is loaded only once per instance; repeated Initalize calls keep the
                // first list.
                if (signedM95Messages == null)
                {
                    signedM95Messages = new List<XElement> { LoadXmlResource("M95Signed.xml") };
                }
            }
        }
    }
}
