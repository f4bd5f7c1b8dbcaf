/*
 * Internal contract for a view that exposes its Activatable instance.
 */
namespace SmartApp.Views
{
    internal interface IActivatableSource
    {
        Activatable Activatable { get; }
    }
}
