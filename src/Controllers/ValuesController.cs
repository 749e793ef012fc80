/*
 * Fixed endpoints under api/values: the two GETs return constant strings, and the POST, PUT and
 * DELETE actions accept their input without acting on it.
 */
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace RalbeRen.Controllers
{
    public class ValuesController : ApiController
    {
        // GET api/values
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        // GET api/values/5
        public string Get(int id)
        {
            return "value";
        }

        // POST api/values
        public void Post([FromBody]string value)
        {
        }

        // PUT api/values/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/values/5
        public void Delete(int id)
        {
        }
    }
}
