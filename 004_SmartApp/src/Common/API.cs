/*
 * Wraps the backend web API in typed calls for login, settings, alarms, audio and other endpoints.
 * Most calls go through GET, POST or PUT into DoRequest. DoRequest builds the URL from Host,
 * serializes the body as JSON and passes the message to DoRawRequest. DoRawRequest adds the Bearer
 * token, applies the timeout and cancellation, and logs the user out on a 403. ParseAbpResponse
 * then turns the reply into its "result" object or throws an ApiResponseException. While a
 * device-token update is flagged as pending, every other request fails before it is sent.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Plugin.BLE.Abstractions.Contracts;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.Model.Enum;
using SmartApp.Resources;
using SmartApp.State;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive;
using System.Reactive.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SmartApp.Common {

    /// <summary>
    /// WebAPI with strongly typed methods.
    /// </summary>
    public class API {
        /// <summary>
        /// Stores all the application settings
        /// </summary>
        private readonly Settings _settings;

        /// <summary>
        /// The auth token received on login, this token is added to every request and is effective as long as the user is logged in.
        /// </summary>
        public string JsonWebToken;

        /// <summary>
        /// The host used to send requests to.
        /// </summary>
        public string Host {
            // The base URL is chosen from the settings on every access, so a change to
            // ServerEnvironment takes effect on the next request. Local uses the LocalServerUrl
            // setting, and any other value throws NotSupportedException.
            get {
                switch (_settings.ServerEnvironment) {
                    case Environment.Production:
                        return "https://myapi.example";
                    case Environment.Test:
                        return "https://myapitest.example";
                    case Environment.Development:
                        return "https://myapidev.example";
                    case Environment.Local:
                        return _settings.LocalServerUrl;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Version suffix for app installs from another source than AppStore or GooglePlay.
        /// </summary>
        private readonly string versionExtension = ".0";

        /// Default server the API should communicate with.
        public const Environment DefaultEnvironment = Environment.Production;

        /// <summary>
        /// Defines what API environment to communicate with
        /// </summary>
        public enum Environment
        {
            /// <summary>
            /// The EnumMember values supply the lowercase names used when the enum is serialized.
            /// </summary>
            [EnumMember(Value = "production")]
            Production,
            [EnumMember(Value = "test")]
            Test,
            [EnumMember(Value = "development")]
            Development,
            [EnumMember(Value = "local")]
            Local
        }

        public API(Settings settings) {
            _settings = settings;
        }

        #region ApiCalls

        /// <summary>
        /// Login API. Must be called before all other methods.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="devicetoken"></param>
        /// <param name="lastAlertId"></param>
        public async Task<JObject> Login(string username, string password, string devicetoken, int? lastAlertId) {
            // The result is returned as-is and nothing here assigns JsonWebToken. Later calls send
            // no Bearer header until the caller sets it.
            return await POST("/api/users/login", new { username, password, devicetoken, lastAlertId });
        }

        /// <summary>
        /// DoRawRequest calls this factory for a new HttpClient on every request. Because it is
        /// static and settable, replacing it changes how every API instance sends.
        /// </summary>
        public static Func<HttpClient> CreateHttpClient { get; set; } = () => new HttpClient();

        public async Task SetNotificationProfile(State.NotificationProfile.Profile profile) {
            await POST("/api/users/notification_profile", new {
                profile
            });
        }

        public async Task SetNotificationProfileSending(State.NotificationProfileSending.Profile profile) {
            await POST("/api/users/notification_profile_sending", new {
                profile
            });
        }

        public async Task SetManualPreAlarmStatus(EPreAlarmValue value) {
            await PUT("/api/appsettings/manual_pre_alarm", new {
                value
            });
        }

        public async Task SetManDownPreAlarmStatus(ENoMovementPreAlarmTimer value) {
            await PUT("/api/appsettings/nomovement_pre_alarm", new {
                value
            });
        }

        /// <summary>
        ///  Logout.
        /// </summary>
        public async Task Logout() {
            // This sends a POST with no body, because DoRequest attaches content only when data is
            // not null.
            await POST("/api/users/logout");
        }

        /// <summary>
        /// Api to update multiple state properties at the same time if the user changed normal location or added a phone number.
        /// Normal locations are combined as one normal update. When adding a number a partial update is sent.
        /// </summary>
        /// <returns></returns>
        public async Task<JObject> Update(LinkGuard linkGuard) {
            return await POST("/api/linkguards/update", linkGuard);
        }

        public async Task Updates(LinkGuardBatch linkGuardBatch) {
            await POST("/api/linkguards/updates", linkGuardBatch);
        }

        // When a token refresh has occurred on the device the token is sent to the server.
        /// <param name="devicetoken"></param>
        /// <returns></returns>
        public async Task<JObject> UpdateDeviceToken(string devicetoken) {
            // Passing updateToken true sets the shared tokenUpdateInProgress flag when this
            // request starts. Until UpdateDeviceTokenCompleted clears it, every further request on
            // any instance fails with ApiNetworkException before it is sent.
            return await POST("/api/users/devicetoken", new { devicetoken }, null, true);
        }

        /// <summary>
        /// This is the only place the flag is cleared. Callers of UpdateDeviceToken must call it
        /// once that update has finished or failed, or all later requests are refused.
        /// </summary>
        public void UpdateDeviceTokenCompleted() {
            tokenUpdateInProgress = false;
        }

        // Used by iOS-App to send Telrivo.io button battery level
        public async Task<JObject> AlarmButtonNotification(DeviceBatteryLevel DeviceBatteryInfo) {
            return await POST("/api/users/push_notification_telrivo", DeviceBatteryInfo);
        }

        // Used by iOS-App for updating badge number
        public async Task<JObject> BadgeNotification(string devicetoken) {
            return await POST("/api/users/push_notification_badge", new { devicetoken });
        }

        /// <summary>
        /// Update all information about an alarm.
        /// </summary>
        /// <param name="alarm"></param>
        /// <returns></returns>
        public async Task<Model.JSON.IncomingAlarm> UpdateAlarm(OutgoingAlarm alarm, CancellationToken? ct = null) => (await DoRequest(HttpMethod.Put, "/api/alarms/SyncActorAlarm", alarm, timeoutParam: TimeSpan.FromSeconds(10), ct: ct)).ToObject<Model.JSON.IncomingAlarm>();

        /// <summary>
        /// Update the responder's response to an alarm.
        /// </summary>
        /// <param name="alarmResponse"></param>
        /// <returns></returns>
        public async Task<Model.JSON.IncomingAlarm> UpdateAlarmResponse(ResponderAlarmResponse alarmResponse) => (await DoRequest(HttpMethod.Put, "/api/alarms/syncresponderalarm", alarmResponse, timeoutParam: TimeSpan.FromSeconds(10))).ToObject<Model.JSON.IncomingAlarm>();

        /// <summary>
        /// Escalates an incoming alarm as its responder: the responder's answer is sent again with the escalation time.
        /// </summary>
        public IObservable<Unit> SosEscalateAlarm(IncomingAlarm alarm)
        {
            // The time is read when this method is called, not at subscription.
            // Observable.FromAsync defers the request itself until subscription and sends it again
            // for each subscriber. A missing response defaults to Accepted, and a missing
            // registration time defaults to this same time.
            var now = DI.Get<Clock>().UtcNow;
            return Observable.FromAsync(() => UpdateAlarmResponse(new ResponderAlarmResponse
            {
                Id = (int)alarm.Id,
                Response = alarm.Response ?? IncomingAlarm.AlarmResponse.Accepted,
                ClientResponseRegisteredOn = alarm.ClientResponseRegisteredOn ?? now,
                ClientAlarmEscalatedOn = now
            })).Select(_ => Unit.Default);
        }


        public async Task AckServerMessage(PushNotificationAck ack) {
            await POST("/api/pushnotification/ack", ack);
        }

        public async Task<JObject> GetAppSettings() {
            // Store installs send the bare version and other installs append versionExtension. For
            // example, Version 2.3 and BuildString 45 request /api/appsettings/2.3(45) from a
            // store install and /api/appsettings/2.3.0(45) otherwise.
            var _extension = isAppInstalledFromPlayOrAppStore ? string.Empty : versionExtension;
            var version = $"{AppInfo.Version}" + _extension + "(" + AppInfo.BuildString + ")";

            return await GET($"/api/appsettings/" + $"{version}");
        }

        /// <summary>
        /// The field is static, so its value applies to every API instance.
        /// </summary>
        public static bool isAppInstalledFromPlayOrAppStore = true;

        public async Task<JObject> UpdateManDownSetting(bool isEnabled) {
            // The server field is phrased as a disable flag, so the value is inverted: isEnabled
            // true sends isDisabled false.
            return await POST("/api/users/disable_mandown", new { isDisabled = !isEnabled });
        }

        public async Task<JObject> UpdateShowLocationSetting(bool showLocation) {
            // This is inverted the same way: showLocation true sends hideLocation false.
            return await POST("/api/users/hide_location", new { hideLocation = !showLocation });
        }

        public async Task<JObject> UpdateSuspendedSetting(bool isSuspended) {
            return await POST("/api/users/is_suspended", new { isSuspended });
        }

        /// <summary>
        /// Update the AppSetting
        /// </summary>
        /// <param name="isBusy"></param>
        /// <returns></returns>
        public async Task<JObject> UpdateStatusSetting(bool isBusy) {
            return await PUT("/api/appsettings/is_busy", new { isBusy });
        }

        public async Task<JObject> UpdateDoubleTapSetting(bool isEnabled) {
            return await POST("/api/users/disable_doubletap", new { isDisabled = !isEnabled });
        }

        public async Task UploadAlarmAudio(long alarmId, byte[] audioFile) {
            // The request goes to DoRawRequest directly, with a multipart body holding the bytes
            // as a part named file. The reply still passes through ParseAbpResponse, so an error
            // status or success false throws.
            var result = await DoRawRequest(new HttpRequestMessage {
                RequestUri = new Uri($"{Host}/api/alarms/{alarmId}/audio"),
                Method = HttpMethod.Put,
                Content = new MultipartFormDataContent {
                    { new StreamContent(new MemoryStream(audioFile)), "file", "file" }
                }
                }
            );
            await ParseAbpResponse(result);
        }

        public async Task<byte[]> DownloadAlarmAudio(long alarmId, int audioIndex, CancellationToken cancellationToken) {
            // A non-success status throws ApiResponseException before the body is read. A 403 also
            // triggers the server logout inside DoRawRequest.
            var result = await DoRawRequest(new HttpRequestMessage {
                Method = HttpMethod.Get,
                RequestUri = new Uri($"{Host}/api/alarms/{alarmId}/audio/{audioIndex}.mp4")
            }, cancellationToken);
            if (!result.IsSuccessStatusCode)
                throw new ApiResponseException($"Invalid status code: {result.StatusCode}") { StatusCode = result.StatusCode };
            return await result.Content.ReadAsByteArrayAsync();
        }

        /// <summary>
        /// The name circle_id is sent unchanged, because DoRequest's DefaultNamingStrategy keeps
        /// member names as written.
        /// </summary>
        public async Task<JObject> SetAlarmCircle(int circleId) => await POST("/api/alarmcircles/active_circle", new { circle_id = circleId });

        public async Task<JObject> GetAlarmCirclesList() => await GET("/api/alarmcircles");

        public async Task<JObject> GetInfoCurrentAlarmCircle() => await GET("/api/alarmcircles/current");

        public async Task<JObject> GetAlarm(long id) => await GET($"/api/alarms/{id}");

        public async Task<JObject> GetAllAlerts() => await GET("/api/alerts");

        public async Task<JObject> GetFriends() {
            return await GET("/api/friends");
        }

        public async Task SetPlaceName(int user, double latitude, double longitude, string name) {
            await POST("/api/places/create_or_edit", new { user, name, position = new LatLng { Latitude = latitude, Longitude = longitude } });
        }

        /// <summary>
        /// signal that voip is allowed to send audio
        /// </summary>
        /// <param name="user"></param>
        /// <param name="session"></param>
        /// <returns></returns>
        public async Task VoipStart(int user, string session) {
            // The user id goes into the path, and the body carries the session and a fixed mode of
            // alarm.
            await POST($"/api/users/{user}/voip/start", new { session, mode = "alarm" });
        }

        public async Task<JObject> LoginPortal() {
            return await GET("/api/users/portal_token");
        }

        public async Task<JObject> GetObservers() {
            return await GET("/api/teammembers");
        }
        #endregion ApiCalls
        #region Extentions

        /// <summary>
        /// PUT and GET always use DoRequest's default ten-second timeout; only POST lets a caller
        /// pass one.
        /// </summary>
        private async Task<JObject> PUT(string url, object data) {
            return await DoRequest(HttpMethod.Put, url, data);
        }

        private async Task<JObject> POST(string url, object data = null, TimeSpan? timeout = null, bool updateToken = false) {
            return await DoRequest(HttpMethod.Post, url, data, timeout, updateToken: updateToken);
        }

        private async Task<JObject> GET(string url) {
            return await DoRequest(HttpMethod.Get, url);
        }

        /// <summary>
        ///  Used to check if token update is on-going
        ///  </summary>
        private static bool tokenUpdateInProgress = false;

        /// <summary>
        ///  Send Http GET, POST or PUT request to WEBAPI backend.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <param name="timeoutParam"></param>
        /// <param name="ct"></param>
        /// <param name="updateToken"></param>
        /// <returns></returns>
        /// <exception cref="ApiResponseException"></exception>
        private async Task<JObject> DoRequest(HttpMethod method, string url, object data = null, TimeSpan? timeoutParam = null, CancellationToken? ct = null, bool updateToken = false) {
            // The timeout becomes its own cancellation source in DoRawRequest, so the call ends at
            // whichever comes first, the timeout or ct.
            var timeout = timeoutParam ?? TimeSpan.FromSeconds(10);

            var request = new HttpRequestMessage {
                RequestUri = new Uri(Host + url),
                Method = method
            };

            // DefaultNamingStrategy leaves property names exactly as declared with no
            // camel-casing, and null properties are left out of the JSON.
            var jsonString = JsonConvert.SerializeObject(data, new JsonSerializerSettings {
                ContractResolver = new DefaultContractResolver {
                    NamingStrategy = new DefaultNamingStrategy()
                },
                NullValueHandling = NullValueHandling.Ignore
            });

            // Serializing null yields the text null, so content is attached only when there is
            // data.
            if (data != null)
                request.Content = new StringContent(content: jsonString, encoding: Encoding.UTF8, mediaType: "application/json");

            var response = await DoRawRequest(request, new CancellationTokenSource(timeout).Token, ct, updateToken);
            return await ParseAbpResponse(response);
        }

        private async Task<JObject> ParseAbpResponse(HttpResponseMessage response) {
            // The body is read before the status is checked because error replies carry a JSON
            // error object too.
            var str = await response.Content.ReadAsStringAsync();
            Logger.D("WEBAPI", $"Response: {response.StatusCode}");

            JObject jobject;
            try {
                if (!response.IsSuccessStatusCode) {
                    jobject = JObject.Parse(str);
                    // A non-zero integer error.code takes precedence over the HTTP status. For
                    // example, a 500 reply with code 404 throws with StatusCode NotFound.
                    // Otherwise the HTTP status is used.
                    if (jobject["error"]?["code"] is JToken code && code.Type == JTokenType.Integer && (int)code != 0) {
                        throw new ApiResponseException($"Invalid status code: {(int)code}") { StatusCode = (HttpStatusCode)(int)code };
                    }
                    throw new ApiResponseException($"Invalid status code: {response.StatusCode}") { StatusCode = response.StatusCode };
                }
                jobject = JObject.Parse(str);
            } catch (JsonException) {
                // When parsing throws a JsonException, on a success or an error reply, the failure
                // is reported with StatusCode Forbidden.
                throw new ApiResponseException($"Invalid status code: {HttpStatusCode.Forbidden}") { StatusCode = HttpStatusCode.Forbidden };
            }

            // A 2xx reply can still fail. When success is false, the backend message is looked up
            // as a key in the Strings resources, and the localized text replaces it if one exists.
            if (!jobject["success"].ToObject<bool>()) {
                var errorMessageBackend = jobject["error"]["message"].ToObject<string>();
                throw new ApiResponseException(Strings.ResourceManager.GetString(errorMessageBackend) ?? errorMessageBackend) { StatusCode = response.StatusCode };
            }
            return jobject["result"].ToObject<JObject>();
        }

        private async Task<HttpResponseMessage> DoRawRequest(HttpRequestMessage request, CancellationToken? cancellationToken = null, CancellationToken? ct = null, bool updateToken = false) {
            // A missing token becomes a default token that can never be cancelled, so the linked
            // source always has two inputs.
            cancellationToken = cancellationToken ?? new CancellationToken();
            ct = ct ?? new CancellationToken();

            request.Content?.ToString(); // Access to disposed closur error fix
            if (request.Content is StringContent stringContent)
                await stringContent.ReadAsStringAsync(); // This is needed for a bug in the UTF-8 encoding http://stackoverflow.com/questions/25135154/post-unicode-data-to-web-api

            var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken.Value, ct.Value);
            var linkedCancellationToken = cts.Token;

            Logger.D("WEBAPI", $"{request.Method} {request.RequestUri}");

            // The flag is checked before anything is sent: while a device-token update is flagged,
            // the request fails at once. Otherwise the flag takes this request's updateToken, so
            // only UpdateDeviceToken can set it.
            if (tokenUpdateInProgress) {
                throw new ApiNetworkException(null);
            } else {
                tokenUpdateInProgress = updateToken;
            }

            // No Authorization header is added while JsonWebToken is null.
            if (JsonWebToken != null) {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", JsonWebToken);
            }

            var client = CreateHttpClient();

            // The send races a delay that ends only when the linked token cancels. If the timeout
            // or the caller's token fires first, the delay's continuation throws
            // ApiNetworkException. The outer await takes the finished task and the inner await
            // unwraps its result or exception. Any exception from SendAsync, cancellation
            // included, is also wrapped as ApiNetworkException.
            var response = await await Task.WhenAny(
                Task.Delay(Timeout.InfiniteTimeSpan, linkedCancellationToken)
                    .ContinueWith<HttpResponseMessage>(t => {
                        throw new ApiNetworkException(null);
                    }),
                Task.Run(async () => {
                    try {
                        return await client.SendAsync(request, linkedCancellationToken);
                    } catch (Exception e) {
                        throw new ApiNetworkException(e);
                    }
                })
            );

            // Once a response has arrived, cancelling the linked source ends the infinite delay
            // task so it does not stay pending.
            cts.Cancel();
            // A 403 from any endpoint logs the session out through UserSession, and the response
            // is still returned to the caller.
            if (response.StatusCode == HttpStatusCode.Forbidden) {
                DI.Get<UserSession>().LogoutTriggeredByServer();
            }
            return response;
        }
        #endregion Extentions
    }
}
