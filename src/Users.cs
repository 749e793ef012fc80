namespace RalbeRen
{
    /// <summary>
    /// User row returned by FI_ValidateUsers; Password holds the stored hash.
    /// </summary>
    public partial class Users
    {
        public int UserId { get; set; }
        public int RoleId { get; set; }
        public int WreckerId { get; set; }
        public string Password { get; set; }
    }
}
