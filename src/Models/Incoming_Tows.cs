/*
 * Carries one incoming tow for display: its towing id, tag, vehicle make, model and color, tow
 * reason, tow date and creator's name.
 */
namespace RalbeRen.Models
{
    public class Incoming_Tows
    {
        // actual properties
        public int Towing_Id { get; set; }

        public string TAG { get; set; }

        public string Make { get; set; }
        public string Model { get; set; }
        public string Color { get; set; }
        public string Tow_Reason { get; set; }
        public string Tow_Date { get; set; }
        public string Created_Name { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="towingId"></param>
        /// <param name="tag"></param>
        /// <param name="make"></param>
        /// <param name="model"></param>
        /// <param name="color"></param>
        /// <param name="towreason"></param>
        /// <param name="towdate"></param>
        /// <param name="cname"></param>
        public Incoming_Tows(int towingId, string tag, string make, string model, string color,
                             string towreason, string towdate, string cname)
        {
            // Arguments are positional and every one after the first is a string, so swapping two
            // of them still compiles; the tow date is stored as given, without parsing.
            Towing_Id = towingId;

            TAG = tag;
            Make = make;
            Model = model;
            Color = color;
            Tow_Reason = towreason;
            Tow_Date = towdate;
            Created_Name = cname;
        }
    }
}
