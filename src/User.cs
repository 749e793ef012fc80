/*
 * Partial class carrying a single integer user id.
 */
namespace RalbeRen
{
    public partial class User
    {
        public int User_Id { get; set; }
    }
}
