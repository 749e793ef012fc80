/*
 * Groups a towing id, driver mode, user id and a release date kept as text.
 */
using System.Web;

namespace RalbeRen.Models
{
    public class ImpoundRelease
    {
        public int TowingId { get; set; }
        public int DriverMode { get; set; }
        public int UserId { get; set; }
        public string ImpReleaseDate { get; set; }
    }
}
