/*
 * Describes one free space together with the row and section that hold it, each as an id and a
 * name.
 */
using System.Web;

namespace RalbeRen.Models
{
    public class FreeSpaceDetail
    {
        public int Space_Id { get; set; }

        public string Space_Name { get; set; }
              
        public int Row_Id { get; set; }

        public string Row_Name { get; set; }

        public int? SectionId { get; set; }

        public string  SectionName { get; set; }

        public FreeSpaceDetail(int SpaceId, string Space, int RowId, string RowName, int SecId, string SecName)
        {
            Space_Id = SpaceId;
            Space_Name = Space;
            Row_Id = RowId;
            Row_Name = RowName;
            // SectionId is nullable, but the constructor takes a plain int, so an object built
            // here always has a section id.
            SectionId = SecId;
            SectionName = SecName;
        }
    }
}
