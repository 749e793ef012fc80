/*
 * Pairs a user name string with its numeric user id.
 */
namespace RalbeRen
{
    public class GetUsername_Result
    {
        public string User_Name { get; set; }
        public int User_Id { get; set; }
    }
}
