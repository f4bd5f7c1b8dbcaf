/*
 * Page header contract: callbacks for left-icon, right-icon and centre-text clicks, plus
 * observable streams for icons, right-button enabled state and width, centre text and its icon,
 * and colours. IHeaderInfoSource lets an internal type expose one IHeaderInfo.
 */
using System;
using Xamarin.Forms;

namespace SmartApp.Views
{
    public interface IHeaderInfo
    {
        void LeftIconClicked();
        void RightIconClicked();
        IObservable<HeaderView.LeftIcon> LeftIcon { get; }
        IObservable<bool> RightButtonEnabled { get; }
        IObservable<int> RightButtonWidth { get; }
        IObservable<HeaderView.RightIcon> RightIcon { get; }
        IObservable<HeaderView.CenterIcon> CenterIcon { get; }
        void CenterTextClicked();
        IObservable<string> CenterText { get; }
        IObservable<Color> CenterTextBackground { get; }
        IObservable<Color> CenterTextForeground { get; }
        IObservable<Color> BackgroundColor { get; }
        IObservable<bool> CenterTextIconVisible { get; }
    }

    internal interface IHeaderInfoSource
    {
        IHeaderInfo HeaderInfo { get; }
    }
}
