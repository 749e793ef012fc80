/*
 * Holds one name and address: an id, two address lines, city, state, zip code and a nullable
 * notification date.
 */
namespace RalbeRen
{
    using System;
    
    public class Mob_Select_Name_Result
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public Nullable<System.DateTime> Notification_Date { get; set; }
    }
}
