namespace RalbeRen.Models
{
    /// <summary>
    /// One gallery image for a tow, keyed by Img_id and linked by TCN.
    /// </summary>
    public class PhotoGallery
    {
        public long Img_id { get; set; }//Img_Id
        public string Img_type { get; set; }//Img_type
        public string TCN { get; set; }//TCN
        public string FilePath { get; set; }//path
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ImgId"></param>
        /// <param name="ImgType"></param>
        /// <param name="Tcn"></param>
        /// <param name="path"></param>
        public PhotoGallery(long ImgId, string ImgType, string Tcn, string path)
        {
            Img_id = ImgId;
            Img_type = ImgType;
            TCN = Tcn;
            FilePath = path;
        }
    }
}
