// Stand-in for the .NET Framework's Microsoft.VisualBasic ApplicationBase and Computer, which .NET on Linux
// lacks: the bases of the generated My classes, with only the parameterless constructors that they call.
namespace Microsoft.VisualBasic.ApplicationServices
{
    /// <summary>
    /// Empty here, unlike the .NET Framework ApplicationBase, which provides members such as Info
    /// and Log.
    /// </summary>
    public class ApplicationBase
    {
    }
}

namespace Microsoft.VisualBasic.Devices
{
    public class Computer
    {
    }
}
