namespace RalbeRen
{
    public partial class SectionRow
    {
        /// <summary>
        /// Lookup row pairing a section row id with its name.
        /// </summary>
        public int Row_Id { get; set; }
        public string Row_Name { get; set; }
    }
}
