using System.Web;

namespace RalbeRen
{
    /// <summary>
    /// Wraps a single byte array of receipt data, which is null until set.
    /// </summary>
    public class ReleaseReceipt
    {
        public byte[] Receipt { get; set; }
    }
}
