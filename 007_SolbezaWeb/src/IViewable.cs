/*
 * Contract for anything that can render itself into a container.
 */
namespace Solbeza.Web
{
    public interface IViewable
    {
        void Render(Container container);
    }
}
