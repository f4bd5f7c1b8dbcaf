/*
 * Adds an Observe extension that turns a BindableObject's PropertyChanged event into a stream of
 * one property's values.
 */
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms;
using System;
using System.Reactive.Disposables;
using System.ComponentModel;

namespace Xam
{
    public static class Utils {
        /// <summary>
        /// Each matching change reads the current value with GetValue and casts it; nothing is
        /// emitted on subscription, and each subscriber attaches its own handler, removed on
        /// disposal.
        /// </summary>
        public static IObservable<TProperty> Observe<TProperty>(this BindableObject bindableObject, BindableProperty bindableProperty) {
            var propertyName = bindableProperty.PropertyName;
            return Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(handler => new 
                PropertyChangedEventHandler(handler), h => bindableObject.PropertyChanged += h, h =>
                    bindableObject.PropertyChanged -= h)
                .Where(e => e.EventArgs.PropertyName == propertyName)
                .Select<EventPattern<PropertyChangedEventArgs>, TProperty>(e => (TProperty)bindableObject.GetValue(bindableProperty));
        }
    }
}
