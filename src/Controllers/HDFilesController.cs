namespace RalbeRen.Controllers
{
    /// <summary>
    /// Names the logger of BasicAuthorizeAttribute.
    /// </summary>
    public class HDFilesController
    {
    }
}
