/*
 * Runs a countdown before an alarm. StartPreAlarm starts the injected timer and shows a progress
 * dialog whose title is refreshed every 500 ms with the remaining seconds. The wait ends when the
 * timer expires, when the caller's token is cancelled, or when the dialog's cancel button calls
 * Cancel, which cancels and replaces the shared token source. The result is Finished when the
 * timer reports expiry and Cancelled otherwise.
 */
using System;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using SmartApp.Model;
using SmartApp.Model.Interfaces;
using SmartApp.Resources;
using SmartApp.Utility.UserDialogsEx;

namespace SmartApp.State
{
    public class PreAlarmGenerator : IDisposable
    {
        public enum PreAlarm
        {
            Finished,
            Cancelled
        }

        private CancellationTokenSource _cts;
        private readonly ILocalTimer _timer;

        public PreAlarmGenerator(ILocalTimer timer)
        {
            _timer = timer;
            _cts = new CancellationTokenSource();
        }

        public async Task<PreAlarm> StartPreAlarm(double time, CancellationToken ct)
        {
            PreAlarm result = PreAlarm.Finished;

            // A zero or negative time skips the dialog and counts as Finished at once.
            if (time <= 0)
            {
                return result;
            }

            try
            {
                var cnfg = CreateAndSetProgressDialogConfig();
                
                var isExpired = await InitializeTimedDialogAsync(cnfg, new AlarmTime(time), ct);

                if (!isExpired)
                {
                    result = PreAlarm.Cancelled;
                }                
            }
            catch (Exception e)
            {
                // Unexpected errors are logged, and the result stays Finished.
                Crashes.TrackError(e);
            }

            return result;
        }

        private Acr.UserDialogs.ProgressDialogConfig CreateAndSetProgressDialogConfig()
        {
            Acr.UserDialogs.ProgressDialogConfig cnfg = new Acr.UserDialogs.ProgressDialogConfig();
            cnfg.SetTitle(Strings.progress_dialog_title);
            // The cancel button trips _cts, and through the linked source it stops the loop below.
            cnfg.SetCancel(Strings.cancel, Cancel);
            return cnfg;
        }

        private async Task<bool> InitializeTimedDialogAsync(Acr.UserDialogs.ProgressDialogConfig cnfg, AlarmTime preAlarm, CancellationToken ct)
        {
            Acr.UserDialogs.IProgressDialog pDialog = null;

            // Linking lets either the caller's token or the dialog's cancel end both the loop and
            // the pending Task.Delay.
            using (var lts = CancellationTokenSource.CreateLinkedTokenSource(ct, _cts.Token))
            {
                // On expiry the callback cancels the linked source, so a pending delay ends at
                // once instead of waiting out its 500 ms; any exception from Cancel is swallowed.
                _timer.StartTimer(preAlarm, () =>
                {
                    {
                        try
                        {
                            lts?.Cancel();
                        }
                        catch (Exception)
                        {
                        }
                    }
                });

                try
                {
                    while (!_timer.IsTimerExpired() && !lts.IsCancellationRequested)
                    {
                        if ((pDialog = await Acr.UserDialogs.UserDialogs.Instance.CreateOrUpdateProgressDialog(cnfg)) != null)
                        {
                            pDialog.Title = string.Format(Strings.pre_alarm_dialog, $"{preAlarm.RemainingTimeSconds:N0}");
                        }

                        // A cancelled delay throws OperationCanceledException, which the catch
                        // below treats as a normal exit.
                        await Task.Delay(TimeSpan.FromMilliseconds(500), lts.Token);
                    }
                }
                catch (OperationCanceledException e)
                {
                    // DO NOT record cancelling as an error      
                }
                finally
                {
                    // Removes the dialog and stops the timer, whatever ended the loop.
                    Acr.UserDialogs.UserDialogs.Instance.CleanUpProgressDialog();
                    _timer.CancelTimer();
                }
            }

            // The timer's expiry state, read after CancelTimer, is what StartPreAlarm turns into
            // Finished or Cancelled.
            return _timer.IsTimerExpired();
        }


        /// <summary>
        /// Replaces the cancelled source so a later StartPreAlarm links to a fresh, uncancelled
        /// token.
        /// </summary>
        private void Cancel()
        {
            _cts.Cancel();
            _cts.Dispose();
            _cts = new CancellationTokenSource();
        }

        public void Dispose()
        {
            // The null check makes a second Dispose call do nothing.
            if (_cts != null)
            {
                _cts.Cancel();
                _cts.Dispose();
                _cts = null;
            }
        }
    }
}
