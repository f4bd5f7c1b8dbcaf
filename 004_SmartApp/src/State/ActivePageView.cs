/*
 * Tracks which content page is active, starting from the persisted start-up page, so ResponderPage
 * is only the initial seed replaced in the constructor. ActivePage gives new subscribers the
 * current page and skips repeated values, while SetActivePage writes nothing back to Settings.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using SmartApp.Common;
using SmartApp.Model.Enum;

namespace SmartApp.State
{
    public class ActivePageView
    {
        readonly Settings _settings;

        readonly BehaviorSubject<EContentPage> _activePage =
                    new BehaviorSubject<EContentPage>(EContentPage.ResponderPage);

        public IObservable<EContentPage> ActivePage
        {
            get { return _activePage.AsObservable().DistinctUntilChanged(); }
        }

        public EContentPage CurrentActivePage
        {
            get { return _activePage.Value; }
        }

        public ActivePageView(Settings settings)
        {
            _settings = settings;
            SetActivePage(_settings.StartUpPage);
        }
        public void SetActivePage(EContentPage eCarousel)
        {
            _activePage.OnNext(eCarousel);
        }
    }
}
