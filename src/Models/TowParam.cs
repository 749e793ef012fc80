/*
 * Parameter objects that pair a towing id with nothing else, a storage id, a section id or a row
 * id.
 */
namespace RalbeRen.Models
{
    public class TowParam
    {
        public int Towing_Id { get; set; }

        public TowParam(int towid)
        {
            Towing_Id = towid;
        }
    }
    public class SectionParam
    {
        public int Towing_Id { get; set; }
        public int Storage_Id { get; set; }

        /// <summary>
        /// SectionParam carries a Storage_Id, RowParam a Section_Id and SpaceParam a Row_Id, each
        /// set through its constructor along with the tow.
        /// </summary>
        public SectionParam(int towid,int storageId)
        {
            Towing_Id = towid;
            Storage_Id = storageId;
        }
    }
    public class RowParam
    {
        public int Towing_Id { get; set; }
        public int Section_Id { get; set; }
        public RowParam(int towid, int sectionId)
        {
            Towing_Id = towid;
            Section_Id = sectionId;
        }
    }
    public class SpaceParam
    {
        public int Towing_Id { get; set; }
        public int Row_Id { get; set; }

        public SpaceParam(int towid, int rowId)
        {
            Towing_Id = towid;
            Row_Id = rowId;
        }
    }
}
