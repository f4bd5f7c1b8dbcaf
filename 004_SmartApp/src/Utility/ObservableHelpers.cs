/*
 * Reactive Extensions and DynamicData operators shared across the app. Many are built with
 * Observable.Create, so per-subscription state (a first flag, an index counter, the latest value,
 * an item dictionary) is never shared between subscribers. ThrottleLeading is built on
 * SwitchWhenCompleted, SampleLatest on DoOnFirst, and WatchItem on StartWithIfEmpty. The timing
 * operators use Rx default schedulers unless a scheduler is passed to DelayWhen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using DynamicData;
using SmartApp.Common;
using Xamarin.Essentials;

namespace SmartApp.Utility {
    public static class ObservableHelpers {
        /// <summary>
        /// Emits a single empty change set and then completes.
        /// </summary>
        public static IObservable<IChangeSet<T, TKey>> Empty<T, TKey>() {
            return Observable.Return(ChangeSet<T, TKey>.Empty);
        }

        /// <summary>
        /// The source is merged with the others, and values interleave as each one produces them.
        /// </summary>
        public static IObservable<T> Merge<T>(this IObservable<T> source, params IObservable<T>[] others) {
            return Observable.Merge(new[] { source }.Concat(others));
        }

        /// <summary>
        /// The action runs once for every subscription, before the source is subscribed.
        /// </summary>
        public static IObservable<T> OnSubscribe<T>(this IObservable<T> source, Action action) {
            return Observable.Create<T>(o => {
                action();
                return source.Subscribe(o);
            });
        }

        /// <summary>
        /// The action runs after the inner subscription has been disposed, so the source is already
        /// unsubscribed when it runs.
        /// </summary>
        public static IObservable<T> OnDispose<T>(this IObservable<T> source, Action action) {
            return Observable.Create<T>(o => {
                var d = source.Subscribe(o);
                return () => {
                    d.Dispose();
                    action();
                };
            });
        }

        /// <summary>
        /// Do calls the action before the first value reaches the observer, and each subscriber
        /// gets its own first flag.
        /// </summary>
        public static IObservable<T> DoOnFirst<T>(this IObservable<T> observable, Action<T> action) {
            return Observable.Create<T>(observer => {
                var first = true;
                var disposable = observable.Do(
                    value => {
                        if (first) {
                            first = false;
                            action(value);
                        }
                    }).Subscribe(observer);
                return () => { disposable.Dispose(); };
            });
        }

        /// <summary>
        /// Rebuilds the collection on every change set and emits the predicate result each time,
        /// even when unchanged; an empty collection gives false.
        /// </summary>
        public static IObservable<bool> AnyItem<T, TKey>(this IObservable<IChangeSet<T, TKey>> data,
            Func<T, bool> predicate) {
            return data.ToCollection().Select(items => items.Any(predicate));
        }

        /// <summary>
        /// Unlike Switch, a new inner sequence that arrives while the current one is running is
        /// dropped, not queued. The result completes only once both the outer source and the
        /// current inner have completed.
        /// </summary>
        public static IObservable<T> SwitchWhenCompleted<T>(this IObservable<IObservable<T>> source) {
            return Observable.Create<T>(observer => {
                var disposables = new CompositeDisposable();
                var currentIsCompleted = true;
                var sourceIsCompleted = false;
                source
                    .Subscribe(inner => {
                        if (currentIsCompleted) {
                            currentIsCompleted = false;
                            inner
                                .Finally(
                                    () => {
                                        // Finally also runs on error and on disposal, so the next
                                        // inner sequence can be accepted after any of these.
                                        currentIsCompleted = true;
                                    })
                                .Subscribe(observer.OnNext, observer.OnError, () => {
                                    // Completes here when the outer source finished while this
                                    // inner was still running.
                                    if (sourceIsCompleted) {
                                        observer.OnCompleted();
                                    }
                                })
                                .DisposeWith(disposables);
                        }
                    }, () => {
                        sourceIsCompleted = true;
                        if (currentIsCompleted) {
                            observer.OnCompleted();
                        }
                    })
                    .DisposeWith(disposables);
                return disposables;
            });
        }

        /// <summary>
        /// Each value becomes a sequence that emits it at once and then completes after time with
        /// no further element, so values arriving meanwhile are dropped. With 1s: values at 0s,
        /// 0.4s and 1.2s emit only the ones at 0s and 1.2s.
        /// </summary>
        public static IObservable<T> ThrottleLeading<T>(this IObservable<T> source, TimeSpan time) {
            return source
                .Select(t => Observable.Never<T>().StartWith(t).Timeout(time, Observable.Empty<T>()))
                .SwitchWhenCompleted();
        }

        /// <summary>
        /// The first value is emitted at once, and from then on the latest value is re-emitted
        /// every interval even if nothing new arrived. With 1s: values at 0s and 0.3s give outputs
        /// at 0s, then the 0.3s value at 1s, 2s and so on.
        /// </summary>
        public static IObservable<T> SampleLatest<T>(this IObservable<T> source, TimeSpan time) {
            return Observable.Create<T>(observer => {
                var latest = default(T);
                var disposables = new CompositeDisposable();

                disposables.Add(source.DoOnFirst(value => {
                        latest = value;
                        observer.OnNext(latest);
                        // The timer joins the same composite, so disposing the returned
                        // subscription stops it too.
                        disposables.Add(Observable.Interval(time).Subscribe(l => { observer.OnNext(latest); }));
                    })
                    .Subscribe(value => { latest = value; }, observer.OnError, observer.OnCompleted));

                return disposables;
            });
        }

        /// <summary>
        /// Keeps a per-subscription dictionary of the current items and logs its full contents plus
        /// counts of each change kind, such as "{1: a, 2: b} (2 adds)", before passing each change
        /// set on unchanged.
        /// </summary>
        public static IObservable<IChangeSet<T, TKey>> Debug<T, TKey>(this IObservable<IChangeSet<T, TKey>> observable,
            string prefix = "DEBUG") {
            return Observable.Create<IChangeSet<T, TKey>>(observer => {
                var items = new Dictionary<TKey, T>();

                void OnOnNext(IChangeSet<T, TKey> c) {
                    foreach (var change in c) {
                        // Other change kinds, such as refreshes, leave the dictionary untouched.
                        if (change.Reason == ChangeReason.Add || change.Reason == ChangeReason.Update) {
                            items[change.Key] = change.Current;
                        }

                        if (change.Reason == ChangeReason.Remove) {
                            items.Remove(change.Key);
                        }
                    }

                    var changes = new List<string>();
                    if (c.Adds > 0) {
                        changes.Add($"{c.Adds} adds");
                    }

                    if (c.Removes > 0) {
                        changes.Add($"{c.Removes} removes");
                    }

                    if (c.Updates > 0) {
                        changes.Add($"{c.Updates} updates");
                    }

                    if (c.Refreshes > 0) {
                        changes.Add($"{c.Refreshes} refreshes");
                    }

                    Logger.D(prefix, $"{{{string.Join(", ", items.Select(kv => $"{kv.Key}: {kv.Value}"))}}} ({string.Join(", ", changes)})");
                }

                return observable.Do(OnOnNext).Subscribe(observer);
            });
        }

        /// <summary>
        /// Only a value emitted during Subscribe itself counts; if none came, startValue is sent
        /// after Subscribe returns, even if the source emits later.
        /// </summary>
        public static IObservable<T> StartWithIfEmpty<T>(this IObservable<T> observable, T startValue) {
            return Observable.Create<T>(observer => {
                var receivedInitial = false;
                var subscription =
                    observable.Do(o => { receivedInitial = true; }).Subscribe(observer);
                if (!receivedInitial) {
                    observer.OnNext(startValue);
                }

                return subscription.Dispose;
            });
        }

        public static IObservable<IChangeSet<TObject, TKey>> StartWithIfEmpty<TObject, TKey>(this IObservable<IChangeSet<TObject, TKey>> observable) {
            return observable.StartWithIfEmpty(ChangeSet<TObject, TKey>.Empty);
        }
        
        /// <summary>
        /// Ignores change sets that do not touch the key, takes the first change for it, and maps a
        /// removal to null. Null is also emitted first when the initial synchronous change set
        /// lacks the key.
        /// </summary>
        public static IObservable<T> WatchItem<T, TKey>(this IObservable<IChangeSet<T, TKey>> observable, TKey key) where T : class {
            return observable.Where(changes => changes.Any(change => Equals(change.Key, key)))
                .Select(changes => changes.Where(c => Equals(c.Key, key)).Select(c => {
                                          if (c.Reason == ChangeReason.Remove) {
                                              return null;
                                          }
                                          
                                          return c.Current;
                                      })
                                      .FirstOrDefault())
                .StartWithIfEmpty(null!)
                .DistinctUntilChanged();
        }
        
        public struct Indexed<T> {
            public T Value { get; set; }
            public long Index { get; set; }
        }


        /// <summary>
        /// The index starts at 0 for every subscription and increases by one per value.
        /// </summary>
        public static IObservable<Indexed<T>> AddIndex<T>(this IObservable<T> observable) {
            return Observable.Create<Indexed<T>>(observer => {
                var index = 0L;
                return observable.Select(value => new Indexed<T>() {
                                     Value = value,
                                     Index = index++
                                 })
                                 .Subscribe(observer);
            });
        }
        
        public static IObservable<T> DelayWhen<T>(
            this IObservable<T> source,
            TimeSpan delay,
            Func<T, bool> condition) => source.DelayWhen(delay, condition, Scheduler.Default);

        /// <summary>
        /// Values failing the condition pass at once and cancel any pending delayed value. A
        /// matching value is delayed, and further matches within its window are dropped. With delay
        /// 2s: match A at 0s, match B at 1s, non-match C at 1.5s emits only C, at 1.5s.
        /// </summary>
        public static IObservable<T> DelayWhen<T>(
            this IObservable<T> source,
            TimeSpan delay,
            Func<T, bool> condition,
            IScheduler scheduler
        ) =>
            source.Select(x => (x, condition(x))).Publish(published =>
                published.Timestamp(scheduler).Scan(
                    (Target: DateTimeOffset.MinValue, Delayed: Observable.Empty<T>()),
                    (state, t) => !t.Value.Item2 ? (DateTimeOffset.MinValue, Observable.Return(t.Value.Item1))
                        : state.Target > t.Timestamp ? (state.Target, Observable.Empty<T>())
                        : (t.Timestamp + delay, Observable.Return(t.Value.Item1).Delay(delay, scheduler).TakeUntil(published.Where(t2 => !t2.Item2)))
                )
            ).SelectMany(t => t.Delayed);
    }
}
