// Stand-in for UniLinq, a LINQ library for Unity: its operators are the standard ones of System.Linq,
// so the namespace only has to exist.
namespace UniLinq
{
}
