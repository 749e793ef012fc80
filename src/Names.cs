/*
 * Holds one name and address with a nullable notification date. The same members appear in
 * Mob_Select_Name_Result, but here the constructor requires every value up front.
 */
using System;
using System.Web;

namespace RalbeRen
{
    public class Names
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public Nullable<System.DateTime> Notification_Date { get; set; }
        public string Address2 { get; set; }


        /// <summary>
        /// The only constructor, so every instance needs all eight values. Address2 comes last,
        /// after the date, and most arguments are strings, so swapped positions still compile.
        /// </summary>
        public Names(string name, int id, string address1, string city, string state, string zipcode,
            Nullable<System.DateTime> notification_Date, string address2)
        {
            Name = name;
            Id = id;
            Address1 = address1;
            City = city;
            State = state;
            Zipcode = zipcode;
            Notification_Date = notification_Date;
            Address2 = address2;
        }

    }
}
