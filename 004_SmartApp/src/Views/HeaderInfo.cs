/*
 * Supplies default header content and behavior as single-value observables: each property emits
 * one fixed value and completes, and each click handler does nothing. Subclasses override only the
 * properties or handlers they need and inherit the rest.
 */
using System;
using System.Reactive.Linq;
using Xamarin.Forms;

namespace SmartApp.Views
{
    /// <summary>
    /// Abstract, so it is only used through subclasses. The defaults are get-only auto-property
    /// initializers, so each instance builds its observables once and returns the same one on every
    /// read.
    /// </summary>
    public abstract class HeaderInfo : IHeaderInfo
    {
        /// <inheritdoc />
        public virtual void CenterTextClicked() { }

        /// <inheritdoc />
        public virtual void LeftIconClicked() { }

        /// <inheritdoc />
        public virtual void RightIconClicked() { }

        /// <inheritdoc />
        public virtual IObservable<string> CenterText { get; } = Observable.Return("");
        /// <inheritdoc />
        public virtual IObservable<Color> CenterTextBackground { get; } = Observable.Return(Color.White);

        /// <inheritdoc />
        public virtual IObservable<Color> CenterTextForeground { get; } = Observable.Return(Color.Black);

        /// <inheritdoc />
        public virtual IObservable<Color> BackgroundColor { get; } = Observable.Return(Color.FromHex("#4f5a65"));

        /// <inheritdoc />
        public virtual IObservable<HeaderView.LeftIcon> LeftIcon { get; } = Observable.Return(HeaderView.LeftIcon.None);

        /// <inheritdoc />
        public virtual IObservable<HeaderView.RightIcon> RightIcon { get; } = Observable.Return(HeaderView.RightIcon.None);

        /// <inheritdoc />
        public virtual IObservable<HeaderView.CenterIcon> CenterIcon { get; } = Observable.Return(HeaderView.CenterIcon.None);

        /// <inheritdoc />
        public virtual IObservable<bool> RightButtonEnabled { get; } = Observable.Return(true);

        /// <inheritdoc />
        public virtual IObservable<int> RightButtonWidth { get; } = Observable.Return(40);

        /// <inheritdoc />
        public virtual IObservable<bool> CenterTextIconVisible { get; } = Observable.Return(false);
    }
}
