/*
 * Holds one image record: int id, content value, size, type, status, towing id, View_Add and file
 * path.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_SP_Select_Image_Result
    {
        public int Image_Id { get; set; }
        /// <summary>
        /// Image_Content is a nullable int, and this type has no byte field.
        /// </summary>
        public Nullable<int> Image_Content { get; set; }
        public int Image_Size { get; set; }
        public string Image_Type { get; set; }
        public int Status { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public int View_Add { get; set; }
        public string FilePath { get; set; }
    }
}
