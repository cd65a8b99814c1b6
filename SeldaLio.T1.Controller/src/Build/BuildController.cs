/*
 * Declares an internal class with an empty constructor and no actions or members.
 */
using System.Web.Mvc;
using System.Web;
using SeldaLio.T1.Model;
using SeldaLio.T1.IBLL;

namespace SeldaLio.T1.Controller.Build
{
    class BuildController
    {
        public BuildController()
        {
        }
    }
}
