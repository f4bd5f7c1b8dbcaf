// Stand-in for the web API the app calls through Common/API.cs and for the
// tracking-events endpoint of TrackingLogger.SendEvents: an ASP.NET Core minimal API whose state lives in memory,
// seeded at start from seed.json. Tests start it in-process with SmartAppServer.StartAsync.
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Diagnostics;
using SmartApp.Server;

SmartAppServer.Build(args).Run();

namespace SmartApp.Server
{
    public class ServerUser
    {
        public int Id;
        public string Username, Password, Name, DeviceToken, AppVersion, Phone, MedicalInformation, PersonsToNotify, DoctorsToNotify;
        public string VoiceConnectionType = "none";
        public JsonObject Settings = new();
        public List<int> Friends = new(), TeamMembers = new();
        public int? ActiveCircleId;
        public JsonNode Location;
        public double? BatteryLevel;
        public long? LastUpdateTimestamp, LocationArrivedTimestamp;
    }

    public class ServerCircle
    {
        public int Id;
        public string Name;
        public List<int> Members = new();
    }

    public class ServerResponder
    {
        public int UserId;
        public string Response;
        public long? ClientResponseRegisteredOn;
    }

    public class ServerAlarm
    {
        public long Id;
        public int ActorId;
        public Guid UniqueAlarmIdentifier;
        public string Type, State, ResolveType = "noConfirmation", VoipSession, VoiceConnectionType;
        public long Timestamp;
        public long? PreAlarmCreatedOn, ToEmergencyOn, EscalatedOn, ResolvedOn;
        public int? ResolvedById;
        public bool SendBySMS;
        public JsonNode Location, BeaconInfo;
        public List<ServerResponder> Responders = new();
        public List<byte[]> Clips = new();
    }

    public class ServerAlert
    {
        public int UserId;
        public JsonObject Alert;
    }

    public class ServerPlace
    {
        public int UserId;
        public string Name;
        public double Lat, Lng;
    }

    /// <summary>A call that is only recorded: ack, push_notification_telrivo/badge, voip/start.</summary>
    public class ServerRecord
    {
        public string Kind;
        public int UserId;
        public JsonNode Body;
    }

    /// <summary>The whole server state; lock on it while reading or changing it.</summary>
    public class ServerState
    {
        public JsonObject DefaultSettings = new();
        public List<ServerUser> Users = new();
        public List<ServerCircle> Circles = new();
        public List<ServerAlarm> Alarms = new();
        public List<ServerAlert> Alerts = new();
        public List<ServerPlace> Places = new();
        public List<ServerRecord> Records = new();
        public Dictionary<string, int> Tokens = new(), PortalTokens = new();
        public Dictionary<string, List<JsonNode>> Events = new();

        public static ServerState Load(string path)
        {
            var state = JsonSerializer.Deserialize<ServerState>(File.ReadAllText(path), SmartAppServer.Json);
            foreach (var user in state.Users)
            {
                var settings = (JsonObject)state.DefaultSettings.DeepClone();
                foreach (var kv in user.Settings)
                {
                    settings[kv.Key] = kv.Value?.DeepClone();
                }
                user.Settings = settings;
            }
            var seeded = state.Alerts;
            state.Alerts = new();
            seeded.ForEach(a => state.AddAlert(a.UserId, a.Alert));
            return state;
        }

        public ServerUser User(int id) => Users.FirstOrDefault(u => u.Id == id);

        public ServerUser User(string username) => Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));

        /// <summary>The user's alarm that is neither resolved nor still a pre-alarm.</summary>
        public ServerAlarm ActiveAlarm(int userId) => Alarms.LastOrDefault(a => a.ActorId == userId && a.State is not ("resolved" or "preAlarm"));

        public ServerCircle CircleOf(ServerUser u) =>
            Circles.FirstOrDefault(c => c.Id == u.ActiveCircleId && c.Members.Contains(u.Id)) ?? Circles.FirstOrDefault(c => c.Members.Contains(u.Id));

        public void AddAlert(int userId, JsonObject alert)
        {
            var id = Alerts.Select(a => (int)a.Alert["id"]).DefaultIfEmpty().Max() + 1;
            alert["id"] = id;
            alert["sortingId"] = id;
            alert["timestamp"] ??= DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Alerts.Add(new ServerAlert { UserId = userId, Alert = alert });
        }
    }

    public static class SmartAppServer
    {
        public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web)
        {
            IncludeFields = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
        };

        static readonly string[] _alarmTypes = { "emergency", "assistance", "manDown" };
        static readonly string[] _alarmStates = { "active", "escalated", "resolved", "preAlarm" };

        /// <summary>Builds the server; args as for dotnet run (e.g. --urls); the seed defaults to seed.json beside the assembly.</summary>
        public static WebApplication Build(string[] args, string seedPath = null)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var state = ServerState.Load(seedPath ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(state);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNameCaseInsensitive = true);
            var app = builder.Build();
            app.UseExceptionHandler(e => e.Run(c =>
                Fail(c.Features.Get<IExceptionHandlerFeature>()?.Error switch
                {
                    BadHttpRequestException b => b.StatusCode,
                    NullReferenceException or InvalidOperationException or FormatException or JsonException => 400, // missing or ill-typed body values
                    _ => 500
                }, "invalid_request").ExecuteAsync(c)));
            app.UseStatusCodePages(s => Fail(s.HttpContext.Response.StatusCode, "error").ExecuteAsync(s.HttpContext));
            Map(app, state);
            return app;
        }

        /// <summary>Builds and starts the server on the given URL (port 0 picks a free port; read it from app.Urls).</summary>
        public static async Task<WebApplication> StartAsync(string url = "http://127.0.0.1:0", string seedPath = null)
        {
            var app = Build(new[] { "--urls", url }, seedPath);
            await app.StartAsync();
            return app;
        }

        public static ServerState State(this WebApplication app) => app.Services.GetRequiredService<ServerState>();

        static IResult Ok(object result) => Results.Json(new { success = true, result }, Json);

        static IResult Fail(int status, string message) => Results.Json(new { success = false, error = new { code = status, message } }, Json, statusCode: status);

        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        static string NewSecret() => RandomNumberGenerator.GetHexString(40, true);

        static string Bearer(HttpContext c) => c.Request.Headers.Authorization.ToString() is var h && h.StartsWith("Bearer ") ? h[7..] : null;

        static double Distance(double lat1, double lng1, double lat2, double lng2)
        {
            double R(double d) => d * Math.PI / 180;
            var h = Math.Pow(Math.Sin(R(lat2 - lat1) / 2), 2) + Math.Cos(R(lat1)) * Math.Cos(R(lat2)) * Math.Pow(Math.Sin(R(lng2 - lng1) / 2), 2);
            return 2 * 6371000 * Math.Asin(Math.Sqrt(h));
        }

        static (double Lat, double Lng) Coordinates(JsonNode location) => ((double)location["coordinates"]["lat"], (double)location["coordinates"]["lng"]);

        static void Map(WebApplication app, ServerState s)
        {
            IResult Auth(HttpContext c, Func<ServerUser, IResult> f)
            {
                lock (s)
                {
                    var user = Bearer(c) is string t && s.Tokens.TryGetValue(t, out var id) ? s.User(id) : null;
                    return user == null ? Fail(403, "unauthorized") : f(user);
                }
            }

            string NewToken(ServerUser u)
            {
                var token = NewSecret();
                s.Tokens[token] = u.Id;
                return token;
            }

            JsonObject SettingsOf(ServerUser u)
            {
                var settings = (JsonObject)u.Settings.DeepClone();
                settings["nickname"] ??= u.Name;
                settings["hasFriends"] = u.Friends.Count > 0;
                settings["hasTeamMembers"] = u.TeamMembers.Count > 0;
                settings["currentAlarmCircleId"] = s.CircleOf(u)?.Id ?? 0;
                settings["currentAlarmId"] = s.Alarms.LastOrDefault(a => a.ActorId == u.Id && a.State != "resolved")?.Id;
                settings["hash"] = Convert.ToHexString(SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(settings.ToJsonString())));
                settings["currentServerTimestamps"] = Now();
                return settings;
            }

            string PlaceOf(ServerUser u)
            {
                if (u.Location == null)
                {
                    return null;
                }
                var (lat, lng) = Coordinates(u.Location);
                return s.Places.Where(p => p.UserId == u.Id && Distance(p.Lat, p.Lng, lat, lng) < 100)
                    .OrderBy(p => Distance(p.Lat, p.Lng, lat, lng)).FirstOrDefault()?.Name;
            }

            object UserJson(ServerUser u, ServerResponder r = null)
            {
                var alarm = s.ActiveAlarm(u.Id);
                var shown = alarm != null || !((bool?)u.Settings["hideLocation"] ?? false);
                var status = alarm != null ? (alarm.Type == "assistance" ? "assistance" : "alarm")
                    : s.Alarms.Any(a => a.State != "resolved" && a.Responders.Any(x => x.UserId == u.Id && x.Response == "accepted")) ? "responder"
                    : (bool?)u.Settings["isBusy"] == true ? "busy"
                    : (bool?)u.Settings["isSuspended"] == true ? "absent" : "active";
                return new
                {
                    id = u.Id,
                    name = u.Name,
                    place = shown ? PlaceOf(u) : null,
                    location = shown ? u.Location?.DeepClone() : null,
                    activeAlarmId = alarm?.Id ?? 0,
                    locationArrivedTimestamp = shown ? u.LocationArrivedTimestamp : null,
                    lastUpdateTimestamp = u.LastUpdateTimestamp,
                    status,
                    response = r?.Response,
                    clientResponseRegisteredOn = r?.ClientResponseRegisteredOn
                };
            }

            object AlarmJson(ServerAlarm a, ServerUser viewer)
            {
                var actor = s.User(a.ActorId);
                return new
                {
                    id = a.Id,
                    uniqueAlarmIdentifier = a.UniqueAlarmIdentifier,
                    type = a.Type,
                    state = a.State,
                    timestamp = a.Timestamp,
                    actor = UserJson(actor),
                    responders = a.Responders.Select(r => UserJson(s.User(r.UserId), r)).ToList(),
                    batteryLevel = actor.BatteryLevel,
                    notificationProfile = viewer.Settings["notificationProfile"]?.DeepClone(),
                    notificationProfileSending = actor.Settings["notificationProfileSending"]?.DeepClone(),
                    audioClipsAvailable = a.Clips.Count,
                    medicalInformation = actor.MedicalInformation,
                    personsToNotify = actor.PersonsToNotify,
                    doctorsToNotify = actor.DoctorsToNotify,
                    voipSession = a.VoipSession,
                    resolveType = a.ResolveType,
                    voiceConnectionType = a.VoiceConnectionType
                };
            }

            object CircleJson(ServerCircle circle, ServerUser u)
            {
                var responders = (circle?.Members ?? new()).Where(m => m != u.Id).Select(s.User).Where(m => m != null).Select(m => UserJson(m)).ToList();
                return new { id = circle?.Id ?? 0, name = circle?.Name ?? "", responders, responderUsers = responders };
            }

            void SetLocation(ServerUser u, JsonNode location, long timestamp)
            {
                if (location?["coordinates"] == null)
                {
                    return;
                }
                var (lat, lng) = Coordinates(location);
                if (u.Location == null || Distance(Coordinates(u.Location).Lat, Coordinates(u.Location).Lng, lat, lng) > 50)
                {
                    u.LocationArrivedTimestamp = timestamp;
                }
                u.Location = location.DeepClone();
            }

            void Track(ServerUser u, JsonNode linkGuard)
            {
                var timestamp = (long?)linkGuard["Timestamp"] ?? Now();
                if (timestamp < (u.LastUpdateTimestamp ?? 0))
                {
                    return;
                }
                SetLocation(u, linkGuard["Location"], timestamp);
                u.BatteryLevel = (double?)linkGuard["BatteryLevel"] ?? u.BatteryLevel;
                u.LastUpdateTimestamp = timestamp;
            }

            // Every change of an alarm's state or type (and its creation) gives an alarm alert to the actor and each
            // responder, except to the user who made the change.
            void AlarmChanged(ServerAlarm a, (string, string) before, int changedBy)
            {
                if ((a.State, a.Type) == before || a.State == "preAlarm")
                {
                    return;
                }
                var actor = s.User(a.ActorId);
                foreach (var id in a.Responders.Select(r => r.UserId).Append(a.ActorId).Where(id => id != changedBy))
                {
                    s.AddAlert(id, new JsonObject
                    {
                        ["type"] = "alarm", ["alarmType"] = a.Type, ["state"] = a.State, ["alarmId"] = a.Id, ["outgoing"] = id == a.ActorId,
                        ["subject"] = actor.Name, ["subjectId"] = actor.Id, ["resolvedBy"] = s.User(a.ResolvedById ?? 0)?.Name, ["resolvedById"] = a.ResolvedById
                    });
                }
            }

            app.MapPost("/api/users/login", (JsonObject b) =>
            {
                lock (s)
                {
                    var u = s.User((string)b["username"]);
                    if (u == null || u.Password != (string)b["password"])
                    {
                        return Fail(401, "invalid_credentials");
                    }
                    u.DeviceToken = (string)b["devicetoken"] ?? u.DeviceToken;
                    return Ok(new { token = NewToken(u), userId = u.Id, username = u.Username });
                }
            });
            app.MapPost("/api/users/logout", (HttpContext c) => Auth(c, u =>
            {
                s.Tokens.Remove(Bearer(c));
                return Ok(new { });
            }));
            app.MapPost("/api/users/devicetoken", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                s.Tokens.Remove(Bearer(c));
                u.DeviceToken = (string)b["devicetoken"];
                return Ok(new { token = NewToken(u) });
            }));
            app.MapGet("/api/users/portal_token", (HttpContext c) => Auth(c, u =>
            {
                var token = NewSecret();
                s.PortalTokens[token] = u.Id;
                return Ok(new { token });
            }));

            app.MapGet("/api/appsettings/{version}", (HttpContext c, string version) => Auth(c, u =>
            {
                u.AppVersion = version;
                return Ok(SettingsOf(u));
            }));

            // A setting call stores the value under its settings key; 412 when the user's canOverride flag forbids it.
            void Setting(string method, string path, string key, string canOverride, Func<JsonObject, JsonNode> value) =>
                app.MapMethods(path, new[] { method }, (HttpContext c, JsonObject b) => Auth(c, u =>
                {
                    if (canOverride != null && (bool?)u.Settings[canOverride] == false)
                    {
                        return Fail(412, "override_not_allowed");
                    }
                    if (value(b) is not JsonNode v)
                    {
                        return Fail(400, "invalid_value");
                    }
                    u.Settings[key] = v;
                    return Ok(new { });
                }));
            Func<JsonObject, JsonNode> Profile(string key) => b => b[key]?.ToString() is var p && p is "silent" or "vibrate" or "normal" or "loud" ? p : null;
            Setting("PUT", "/api/appsettings/is_busy", "isBusy", null, b => (bool?)b["isBusy"]);
            Setting("PUT", "/api/appsettings/manual_pre_alarm", "preAlarmValue", "canOverridePreAlarm", b => (int?)b["value"] is int v && v is >= 0 and <= 3 ? v : null);
            Setting("PUT", "/api/appsettings/nomovement_pre_alarm", "noMovementPreAlarmTimer", "canOverrideFallDetection", b => (int?)b["value"] is int v && v is >= 0 and <= 2 ? v : null);
            Setting("POST", "/api/users/notification_profile", "notificationProfile", "canOverrideNotificationProfile", Profile("profile"));
            Setting("POST", "/api/users/notification_profile_sending", "notificationProfileSending", "canOverrideNotificationProfileSending", Profile("profile"));
            Setting("POST", "/api/users/disable_mandown", "disabledManDownDetection", "canOverrideFallDetection", b => (bool?)b["isDisabled"]);
            Setting("POST", "/api/users/hide_location", "hideLocation", "canOverrideHideLocation", b => (bool?)b["hideLocation"]);
            Setting("POST", "/api/users/is_suspended", "isSuspended", "canOverrideOnOff", b => (bool?)b["isSuspended"]);
            Setting("POST", "/api/users/disable_doubletap", "disabledDoubleTap", "canOverrideDoubleTap", b => (bool?)b["isDisabled"]);

            app.MapPost("/api/linkguards/update", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                Track(u, b);
                return Ok(new { hash = (string)SettingsOf(u)["hash"] });
            }));
            app.MapPost("/api/linkguards/updates", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                foreach (var linkGuard in b["LinkGuards"]?.AsArray() ?? new JsonArray())
                {
                    Track(u, linkGuard);
                }
                return Ok(new { });
            }));

            app.MapPut("/api/alarms/SyncActorAlarm", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                var id = (long?)b["Id"];
                var guid = b["UniqueAlarmIdentifier"]?.GetValue<Guid>() ?? Guid.NewGuid();
                var a = s.Alarms.FirstOrDefault(x => x.ActorId == u.Id && (id != null ? x.Id == id : x.UniqueAlarmIdentifier == guid));
                if ((id != null && a == null) || a?.State == "resolved")
                {
                    return Fail(412, "alarm_invalid");
                }
                var (type, state) = ((string)b["Type"], (string)b["State"]);
                if (!_alarmTypes.Contains(type) || !_alarmStates.Contains(state))
                {
                    return Fail(400, "invalid_alarm");
                }
                var before = (a?.State, a?.Type);
                if (a == null)
                {
                    a = new ServerAlarm
                    {
                        Id = s.Alarms.Select(x => x.Id).DefaultIfEmpty().Max() + 1,
                        ActorId = u.Id,
                        UniqueAlarmIdentifier = guid,
                        VoiceConnectionType = u.VoiceConnectionType,
                        VoipSession = u.VoiceConnectionType switch { "agora" => NewSecret(), "phone" => u.Phone, _ => null },
                        Responders = (s.CircleOf(u)?.Members ?? new()).Where(m => m != u.Id).Select(m => new ServerResponder { UserId = m }).ToList()
                    };
                    s.Alarms.Add(a);
                }
                a.Type = type;
                a.State = state;
                a.ResolveType = b["ResolveType"]?.ToString() is var rt && rt is "doubleConfirmation" or "noConfirmation" ? rt : a.ResolveType;
                a.Timestamp = (long?)b["ClientAlarmCreatedOn"] is long t && t > 0 ? t : a.Timestamp > 0 ? a.Timestamp : Now();
                a.PreAlarmCreatedOn = (long?)b["ClientPreAlarmCreatedOn"] ?? a.PreAlarmCreatedOn;
                a.ToEmergencyOn = (long?)b["ClientAlarmToEmergencyOn"] ?? a.ToEmergencyOn;
                a.SendBySMS = (bool?)b["SendBySMS"] ?? a.SendBySMS;
                a.VoipSession = (string)b["VoipSession"] ?? a.VoipSession;
                a.BeaconInfo = b["BeaconInfo"]?.DeepClone() ?? a.BeaconInfo;
                if (b["Location"] is JsonObject location)
                {
                    if (location["drateza"] == null && a.BeaconInfo != null)
                    {
                        location["drateza"] = a.BeaconInfo.DeepClone();
                    }
                    a.Location = location.DeepClone();
                    SetLocation(u, location, Now());
                }
                if (state == "resolved")
                {
                    a.ResolvedOn = (long?)b["ClientResolvedOn"] ?? Now();
                    a.ResolvedById = u.Id;
                }
                AlarmChanged(a, before, u.Id);
                return Ok(AlarmJson(a, u));
            }));
            app.MapPut("/api/alarms/syncresponderalarm", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                var id = (long?)b["Id"];
                var a = s.Alarms.FirstOrDefault(x => x.Id == id);
                if (a == null || a.State == "resolved" || a.ActorId == u.Id)
                {
                    return Fail(412, "alarm_invalid");
                }
                var r = a.Responders.FirstOrDefault(x => x.UserId == u.Id);
                if (r == null)
                {
                    a.Responders.Add(r = new ServerResponder { UserId = u.Id });
                }
                var before = (a.State, a.Type);
                var response = b["Response"]?.ToString() is "1" or "accepted" ? "accepted" : "rejected";
                if (response == "accepted" && r.Response != "accepted")
                {
                    s.AddAlert(a.ActorId, new JsonObject { ["type"] = "ResponderAccepted", ["alarmId"] = a.Id, ["subject"] = u.Name, ["subjectId"] = u.Id });
                }
                r.Response = response;
                r.ClientResponseRegisteredOn = (long?)b["ClientResponseRegisteredOn"] ?? Now();
                if ((long?)b["ClientAlarmEscalatedOn"] is long escalated)
                {
                    a.State = "escalated";
                    a.EscalatedOn = escalated;
                    a.Type = a.Type == "assistance" ? "emergency" : a.Type;
                }
                if ((long?)b["ClientResolvedOn"] is long resolved)
                {
                    a.State = "resolved";
                    a.ResolvedOn = resolved;
                    a.ResolvedById = u.Id;
                }
                AlarmChanged(a, before, u.Id);
                return Ok(AlarmJson(a, u));
            }));
            app.MapGet("/api/alarms/{id:long}", (HttpContext c, long id) => Auth(c, u =>
            {
                var a = s.Alarms.FirstOrDefault(x => x.Id == id);
                if (a == null)
                {
                    return Fail(412, "alarm_invalid");
                }
                var alarm = JsonSerializer.SerializeToNode(AlarmJson(a, u), Json).AsObject();
                alarm["alarms"] = new JsonArray(alarm.DeepClone());
                return Ok(alarm);
            }));
            app.MapPut("/api/alarms/{id:long}/audio", async (HttpContext c, long id) =>
            {
                var file = c.Request.HasFormContentType ? (await c.Request.ReadFormAsync()).Files["file"] : null;
                using var clip = new MemoryStream();
                if (file != null)
                {
                    await file.CopyToAsync(clip);
                }
                return Auth(c, u =>
                {
                    var a = s.Alarms.FirstOrDefault(x => x.Id == id && x.ActorId == u.Id);
                    if (a == null)
                    {
                        return Fail(412, "alarm_invalid");
                    }
                    if (file == null)
                    {
                        return Fail(400, "no_file");
                    }
                    a.Clips.Add(clip.ToArray());
                    return Ok(new { });
                });
            });
            app.MapGet("/api/alarms/{id:long}/audio/{n:int}.mp4", (HttpContext c, long id, int n) => Auth(c, u =>
            {
                var a = s.Alarms.FirstOrDefault(x => x.Id == id);
                return a == null || n < 0 || n >= a.Clips.Count ? Fail(404, "not_found") : Results.Bytes(a.Clips[n], "audio/mp4");
            }));

            foreach (var kind in new[] { "pushnotification/ack", "users/push_notification_telrivo", "users/push_notification_badge" })
            {
                app.MapPost("/api/" + kind, (HttpContext c, JsonObject b) => Auth(c, u =>
                {
                    s.Records.Add(new ServerRecord { Kind = kind[(kind.IndexOf('/') + 1)..], UserId = u.Id, Body = b });
                    return Ok(new { });
                }));
            }
            app.MapPost("/api/users/{userId:int}/voip/start", (HttpContext c, int userId, JsonObject b) => Auth(c, u =>
            {
                if (s.User(userId) == null)
                {
                    return Fail(412, "unknown_user");
                }
                b["userId"] = userId;
                s.Records.Add(new ServerRecord { Kind = "voip/start", UserId = u.Id, Body = b });
                return Ok(new { });
            }));

            app.MapGet("/api/alarmcircles", (HttpContext c) => Auth(c, u => Ok(new
            {
                listOfAlarmCircles = s.Circles.Where(x => x.Members.Contains(u.Id)).Select(x => CircleJson(x, u)).ToList()
            })));
            app.MapGet("/api/alarmcircles/current", (HttpContext c) => Auth(c, u => Ok(CircleJson(s.CircleOf(u), u))));
            app.MapPost("/api/alarmcircles/active_circle", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                var id = (int?)b["circle_id"];
                var circle = s.Circles.FirstOrDefault(x => x.Id == id && x.Members.Contains(u.Id));
                if (circle == null)
                {
                    return Fail(412, "circle_invalid");
                }
                u.ActiveCircleId = circle.Id;
                return Ok(CircleJson(circle, u));
            }));

            app.MapGet("/api/alerts", (HttpContext c) => Auth(c, u => Ok(new
            {
                listOfAlerts = s.Alerts.Where(a => a.UserId == u.Id).Select(a => a.Alert.DeepClone()).Reverse().ToList()
            })));
            app.MapGet("/api/friends", (HttpContext c) => Auth(c, u => Ok(new
            {
                friends = u.Friends.Select(s.User).Where(f => f != null).Select(f => UserJson(f)).ToList()
            })));
            app.MapGet("/api/teammembers", (HttpContext c) => Auth(c, u => Ok(new
            {
                teamMembers = u.TeamMembers.Select(s.User).Where(m => m != null).Select(m => UserJson(m)).ToList()
            })));
            app.MapPost("/api/places/create_or_edit", (HttpContext c, JsonObject b) => Auth(c, u =>
            {
                var subject = s.User((int?)b["user"] ?? 0);
                var name = (string)b["name"];
                if (subject == null || b["position"] is not JsonObject position || string.IsNullOrEmpty(name))
                {
                    return Fail(412, "invalid_place");
                }
                var (lat, lng) = ((double)position["lat"], (double)position["lng"]);
                var place = s.Places.FirstOrDefault(p => p.UserId == subject.Id && Distance(p.Lat, p.Lng, lat, lng) < 100);
                if (place == null)
                {
                    s.Places.Add(place = new ServerPlace { UserId = subject.Id });
                }
                (place.Name, place.Lat, place.Lng) = (name, lat, lng);
                return Ok(new { });
            }));

            app.MapPut("/events/{user}", (string user, JsonArray events) =>
            {
                lock (s)
                {
                    if (!s.Events.TryGetValue(user, out var list))
                    {
                        s.Events[user] = list = new();
                    }
                    list.AddRange(events);
                }
                return Ok(new { });
            });
        }
    }
}
