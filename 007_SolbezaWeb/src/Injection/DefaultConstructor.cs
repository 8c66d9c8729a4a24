/*
 * Delegate type for a parameterless factory that returns an object.
 */
namespace Solbeza.Web.Injection
{
    public delegate object DefaultConstructor();
}
