/*
 * Holds an image's 64-bit identifier together with its type and TCN as text.
 */
namespace RalbeRen
{
    public partial class Photo_Gallery
    {
        public long Image_Id { get; set; }
        public string Image_Type { get; set; }
        public string TCN { get; set; }
    }
}
