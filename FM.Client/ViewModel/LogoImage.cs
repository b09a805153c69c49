/*
 * Pairs an identifier with a bitmap image, both set once in the constructor.
 */
using System;
using System.Windows.Media.Imaging;

namespace FM.Client.ViewModel
{
    public class LogoImage
    {
        public Guid Id { get; private set; }
        public BitmapImage Image { get; private set; }

        public LogoImage(Guid id, BitmapImage image)
        {
            Id = id;
            Image = image;
        }
    }
}
