/*
 * Carries one tow search result: vehicle identifiers and description, status, tow and creation
 * dates, storage space and location, the wrecker, where the vehicle was towed from and why, and
 * event, crash and case ids.
 */
namespace RalbeRen.Models
{
    public class Search_Tows
    {
        // actual properties
        public int Towing_Id { get; set; }

        public string TAG { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Color { get; set; }

        public string Status { get; set; }


        public string Tow_Date { get; set; }

        public string VIN { get; set; }

        public string TCN { get; set; }

        /// <summary>
        /// Space_Id is a string here, unlike the int Space_Id in FreeSpaceDetail and Row_Space.
        /// </summary>
        public string Space_Id { get; set; }

        public string Created_Date { get; set; }

        public string WreckerName { get; set; }

        public string Storage_Location { get; set; }
        public string Towed_From { get; set; }
        public string Tow_Reason { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="towingId"></param>
        /// <param name="status"></param>
        /// <param name="towdate"></param>
        /// <param name="tag"></param>
        /// <param name="tcn"></param>
        /// <param name="vin"></param>
        /// <param name="make"></param>
        /// <param name="model"></param>
        /// <param name="color"></param>
        public Search_Tows(int towingId, string status, string towdate,
                    string tag, string tcn, string vin, string make, string model, string color, string space_id, string created_date, string wreckername, string storage_location, string towed_from, string tow_reason, string event_id, string crash_id, string case_id)
        {
            // Seventeen string parameters follow the int towing id, in an order that differs from
            // the property list (status and towdate come before tag, and tcn before vin), so a
            // swapped pair compiles without complaint. The tow and creation dates are stored as
            // text, exactly as passed.
            Towing_Id = towingId;
            Status = status;
            Tow_Date = towdate;
            TCN = tcn;
            TAG = tag;
            VIN = vin;
            Make = make;
            Model = model;
            Color = color;
            Space_Id = space_id;
            Created_Date = created_date;
            WreckerName = wreckername;
            Storage_Location = storage_location;
            Towed_From = towed_from;
            Tow_Reason = tow_reason;
            event_Id = event_id;
            crash_Id = crash_id;
            case_Id = case_id;
        }
    }
}
