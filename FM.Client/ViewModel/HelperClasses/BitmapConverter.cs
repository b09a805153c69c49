/*
 * Turns raw image bytes, such as a stored logo, into a WPF BitmapImage, and returns null when no
 * bytes are given.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace FM.Client.ViewModel.HelperClasses
{
  public static class BitmapConverter
  {
    public static BitmapImage ConvertDataToBitmap(byte[] institutionLogo)
    {
      BitmapImage bitmapImage = null;
      if (institutionLogo != null)
      {
        using (MemoryStream memoryStream = new MemoryStream(institutionLogo))
        {
          bitmapImage = new BitmapImage();
          bitmapImage.BeginInit();
          // OnLoad makes EndInit read the whole stream, so the image stays usable after the using
          // block disposes it.
          bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
          bitmapImage.StreamSource = memoryStream;
          bitmapImage.EndInit();
        }
      }

      return bitmapImage;
    }
  }
}
