// Stand-in for Spring.NET's Spring.Data.Core.AdoDaoSupport: written from this project's callers
// (base class of every SeldaLio.T1.DAL class; only its AdoTemplate property is used, set by the container).
namespace Spring.Data.Core
{
    /// <summary>Base of the DAL classes: holds the AdoTemplate the container gives it.</summary>
    public abstract class AdoDaoSupport
    {
        public AdoTemplate AdoTemplate { get; set; }
    }
}
