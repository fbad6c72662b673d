// Stand-in for Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase,
// the base class of MyApplication, which ships only with the Windows desktop runtime.
namespace Microsoft.VisualBasic.ApplicationServices
{
    /// <summary>
    /// Empty here, unlike the real class, which exposes CommandLineArgs.
    /// </summary>
    public class ConsoleApplicationBase
    {
    }
}
