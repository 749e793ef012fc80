namespace RalbeRen
{
    /// <summary>
    /// Pairs a numeric storage status id with its description text.
    /// </summary>
    public class MOB_Select_Storage_Status_Result
    {
        public int Status_id { get; set; }
        public string Description { get; set; }
    }
}
