/*
 * Carries one released tow for listing: towing id, tag, TCN, VIN, make, color, status, who
 * released it and when, the date kept as text.
 */
namespace RalbeRen.Models
{
    public class Release_Tows
    {
        public int Towing_Id { get; set; }

        public string TAG { get; set; }

        public string TCN { get; set; }

        public string VIN { get; set; }

        public string ReleaseBy { get; set; }

        public string ReleaseDate { get; set; }

        public string Make { get; set; }

        public string Color { get; set; }

        public string Status { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="towingId"></param>
        /// <param name="tag"></param>
        /// <param name="make"></param>
        /// <param name="color"></param>
        /// <param name="tcn"></param>
        /// <param name="vin"></param>
        /// <param name="releaseby"></param>
        /// <param name="releasedate"></param>
        /// <param name="status"></param>
        public Release_Tows(int towingId, string tag, string make, string color,
                             string tcn, string vin, string releaseby, string releasedate, string status)
        {
            // The parameter order (tag, make, color, tcn, vin, releaseby, releasedate, status)
            // differs from the property order, and every parameter after the first is a string, so
            // callers must follow the constructor's order, not the declarations.
            Towing_Id = towingId;
            TCN = tcn;
            VIN = vin;
            TAG = tag;
            Make = make;
            Color = color;
            ReleaseBy = releaseby;
            ReleaseDate = releasedate;
            Status = status;
        }
    }
}
