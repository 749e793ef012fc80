/*
 * Holds a user's login name, integer id and two display forms of the name.
 */
namespace RalbeRen
{
    public partial class Select_Users_For_Role_Result
    {
        public string user_name { get; set; }
        public int USER_ID { get; set; }
        public string User_Full_Name { get; set; }
        public string User_First_Last_Name { get; set; }
    }
}
