/*
 * Holds one user's name, password, email, numeric id, and first and last names.
 */
namespace RalbeRen
{
    public class Mob_ValidateUser_Result
    {
        public string user_name { get; set; }
        public string password { get; set; }
        public string Email { get; set; }
        public int User_Id { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
    }
}
