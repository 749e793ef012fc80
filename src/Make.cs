/*
 * Pairs a numeric make id with its description text.
 */
using System.Web;

namespace RalbeRen
{
    public class Make
    {
        public int Make_Id { get; set; }
        public string Description { get; set; }
    }
}
