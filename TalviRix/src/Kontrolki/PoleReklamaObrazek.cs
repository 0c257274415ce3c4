/*
 * Holds an advertisement image as a BitmapImage together with an integer width and height, through
 * plain read-write properties that do no validation or scaling.
 */
using CefSharp;
using System.Net.Http;
using System.Timers;
using Microsoft.Win32;
using System.Windows.Media.Imaging;

namespace TalviRix.Kontrolki
{
    public  class PoleReklamaObrazek
    {
        private int width;
        private int height;
        /// <summary>
        /// Stays null until a value is assigned.
        /// </summary>
        private BitmapImage image;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public BitmapImage Image
        {
            get { return image; }
            set { image = value; }
        }
    }
}
