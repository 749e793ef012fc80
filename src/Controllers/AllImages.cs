/*
 * Holds a file name paired with its raw image bytes.
 */
namespace RalbeRen.Controllers
{
    public class AllImages
    {
        public string FileNames { get; set; }
        public byte[] ImageDatum { get; set; }
    }
}
