/*
 * Extension methods that attach an action, or a console message, to a CompositeDisposable so that
 * it runs when that composite is disposed.
 */
using System;
using System.Reactive.Disposables;

namespace SmartApp.Utility
{
    public static class CompositeDisposableEx
    {
        public static void OnDispose(this CompositeDisposable disposables, Action action)
        {
            disposables.Add(Disposable.Create(action));
        }
        public static void PrintOnDispose(this CompositeDisposable disposables, String debug)
        {
            disposables.OnDispose(() => { Console.WriteLine(debug); });
        }
    }
}
