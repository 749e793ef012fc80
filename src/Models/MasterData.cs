/*
 * Pairs an id with a description; the empty constructor lets it be built by setting properties.
 */
using System.Web;

namespace RalbeRen.Models
{
    public class MasterData
    {
        public int Id { get; set; }
        public string Description { get; set; }

        public MasterData()
        { 
        
        }
        public MasterData(int id, string Desc)
        {
            Id = id;
            Description = Desc;
        }
    }
}
