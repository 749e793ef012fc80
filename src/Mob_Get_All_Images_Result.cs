/*
 * Pairs a 64-bit image id with its image type text.
 */
namespace RalbeRen
{
    public class Mob_Get_All_Images_Result
    {
        public long Image_Id { get; set; }
        public string Image_type { get; set; }
    }
}
