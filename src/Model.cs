/*
 * Pairs a numeric model id with its description text.
 */
using System.Web;

namespace RalbeRen
{
    public class Model
    {
        public int Model_Id { get; set; }
        public string Description { get; set; }
    }
}
