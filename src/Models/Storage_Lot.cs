/*
 * Defines four id-and-description pairs for storage lots, sections, rows and spaces, each filled
 * only through its constructor.
 */
using System.Web;

namespace RalbeRen.Models
{
    public class Storage_Lot
    {
        public int Storage_Id { get; set; }

        public string StorageLotName { get; set; }

        public Storage_Lot(int storageid, string storagelotname)
        {
            Storage_Id = storageid;
            StorageLotName = storagelotname;
        }
    }
    /// <summary>
    /// Holds a section id and its description; like the other three classes, it has no
    /// parameterless constructor.
    /// </summary>
    public class Storage_Section
    {
        public int Section_Id { get; set; }
        public string Section_Desc { get; set; }
        public Storage_Section(int sectionId, string sectionDesc)
        {
            Section_Id = sectionId;
            Section_Desc = sectionDesc;
        }
    }
    public class Section_Row
    {
        public int Row_Id { get; set; }
        public string Row_Desc { get; set; }
        public Section_Row(int rowId, string rowDesc)
        {
            Row_Id = rowId;
            Row_Desc = rowDesc;
        }
    }
    /// <summary>
    /// Row_Space holds Space_Id as an int, while Search_Tows holds it as text.
    /// </summary>
    public class Row_Space
    {
        public int Space_Id { get; set; }
        public string Space_Desc { get; set; }
        public Row_Space(int spaceId, string spaceDesc)
        {
            Space_Id = spaceId;
            Space_Desc = spaceDesc;
        }
    }
}
