/*
 * Bundles a user id, role id, wrecker id and a message string, all filled by the constructor.
 */
namespace RalbeRen.Models
{
    public class RegUser
    {
        public int UserId { get; set; }
        public int RoleId { get; set; }
        public string Message { get; set; }
        public int WreckerId { get; set; }

        public RegUser(int user_Id, int role_Id, string message, int wreckerid)
        {
            UserId = user_Id;
            RoleId = role_Id;
            Message = message;
            WreckerId = wreckerid;
        }
    }
}
