// Stand-in for Bayat.Core, which no registry serves.
namespace Bayat.Core { }
