// Stand-in for the C#-to-JavaScript compiler's runtime: the members that the project uses.
namespace System
{
    public delegate void Callback(object result);
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Tells the compiler to name the class in script without its namespace; nothing reads it here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class IgnoreNamespaceAttribute : Attribute
    {
    }
}
