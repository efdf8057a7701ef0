// Stand-in for the kernel namespaces of the numeric library (not served by any registry here).
// The statistics sources import them; their routines are called only by QRDecomp.cs, which is
// kept out of the build, so no member is needed and the classes only make the namespaces exist.
namespace CenterSpace.NMath.Kernel
{
  public class DotNetBlas
  {
  }
}

namespace CenterSpace.NMath.StatsKernel
{
  public class StatsDotNetBlas
  {
  }
}
