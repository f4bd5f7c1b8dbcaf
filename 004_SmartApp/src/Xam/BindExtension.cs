/*
 * ProvideValue captures the target and its property, and Rebind, run once and again on every
 * BindingContext change, disposes the previous subscription held in a closure-captured local.
 * Subscribe walks the dotted Path by reflection and either hands a plain value to its callback
 * once, or reflects into SubscribeTyped with the observable's element type. Every value reaches
 * the property through Set, which hops to the main thread when needed.
 */
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Xam
{
    /// <summary>
    /// {o:Bind Path}: the target property follows the IObservable named by Path (dotted, read from
    /// the target's BindingContext), set on the main thread; a plain value is set once. Each change
    /// of the BindingContext ends the old subscription and starts a new one. ProvideValue returns
    /// the target property's current value.
    /// </summary>
    [ContentProperty(nameof(Path))]
    public class BindExtension : IMarkupExtension
    {
        public string Path { get; set; }
        public BindingMode Mode { get; set; } = BindingMode.OneWay;

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            var valueTarget = (IProvideValueTarget)serviceProvider.GetService(typeof(IProvideValueTarget));
            var target = (BindableObject)valueTarget.TargetObject;
            var property = (BindableProperty)valueTarget.TargetProperty;
            IDisposable subscription = null;
            void Rebind()
            {
                subscription?.Dispose();
                subscription = Subscribe(target.BindingContext, value => Set(target, property, value));
            }
            target.BindingContextChanged += (s, e) => Rebind();
            Rebind();
            // If the observable emitted synchronously on the main thread, this already reflects
            // that value.
            return target.GetValue(property);
        }

        private IDisposable Subscribe(object source, Action<object> onNext)
        {
            foreach (var name in Path.Split('.'))
            {
                // Any missing property or null step makes the result null; for example, a null
                // Alarm under Path "Alarm.State" ends here, so nothing is set.
                source = source?.GetType().GetRuntimeProperty(name)?.GetValue(source);
            }
            if (source == null)
            {
                return null;
            }
            // The element type comes from the first IObservable<> interface the source implements.
            var observable = source.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IObservable<>));
            if (observable == null)
            {
                onNext(source);
                return null;
            }
            // The flags must include NonPublic and Static because SubscribeTyped is private
            // static.
            return (IDisposable)typeof(BindExtension).GetMethod(nameof(SubscribeTyped), BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(observable.GenericTypeArguments[0]).Invoke(null, new[] { source, onNext });
        }

        private static IDisposable SubscribeTyped<T>(IObservable<T> observable, Action<object> onNext)
        {
            // Error notifications are ignored, so the property keeps its last value.
            return observable.Subscribe(value => onNext(value), error => { });
        }

        private static void Set(BindableObject target, BindableProperty property, object value)
        {
            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(() => target.SetValue(property, value));
            }
            else
            {
                target.SetValue(property, value);
            }
        }
    }
}
