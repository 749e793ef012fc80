/*
 * Pairs a file name with its raw bytes; the constructor stores both arguments as given.
 */
using System.Web;

namespace RalbeRen.Controllers
{
    public class Data
    {
        public string Filename { get; set; }
        public byte[] ImageData { get; set; }

        public Data(string FileName, byte[] Imagedata)
        {
            Filename = FileName;
            ImageData = Imagedata;
        }
    }
}
