/*
 * Holds one signed M2 XML message, loaded through LoadXmlResource on the first Initalize, and
 * hands the same element to every caller; GetSignedM2Message returns null until Initalize has run.
 */
using System.Xml.Linq;

namespace FM.LoadTester.TestData
{
    public class M2TestData : TestDataBase, IM2TestData
    {
        private static readonly object PadLock = new object();

        private XElement signedM2Message;

        #region IM2TestData Members

        public XElement GetSignedM2Message()
        {
            return signedM2Message;
        }

        public void Initalize()
        {
            lock (PadLock)
            {
                if (signedM2Message != null)
                    return;

                signedM2Message = LoadXmlResource("M2Signed.xml");
            }
        }

        #endregion
    }
}
