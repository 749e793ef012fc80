/*
 * Holds a user name, password and PIN; because the PIN is an int, 0123 is held as 123.
 */
namespace RalbeRen.Models
{
    public class UserCreds
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Pin { get; set; }

        public UserCreds(string username, string password, int pin)
        {
            UserName = username;
            Password = password;
            Pin = pin;
        }
    }
}
