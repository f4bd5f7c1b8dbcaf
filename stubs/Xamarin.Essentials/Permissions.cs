// Stand-in for Xamarin.Essentials.Permissions on this platform: the status of each permission is kept in a table
// that the head or a test may set; a request grants it.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Permissions
    {
        /// <summary>Status per permission class name (e.g. "LocationAlways"); absent means Unknown.</summary>
        public static Dictionary<string, PermissionStatus> Status { get; } = new Dictionary<string, PermissionStatus>();

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new()
        {
            lock (Status)
            {
                return Task.FromResult(Status.TryGetValue(typeof(T).Name, out var status) ? status : PermissionStatus.Unknown);
            }
        }

        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new()
        {
            lock (Status)
            {
                Status[typeof(T).Name] = PermissionStatus.Granted;
            }
            return Task.FromResult(PermissionStatus.Granted);
        }

        public abstract class BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }

        public class LocationAlways : BasePermission
        {
        }

        public class Microphone : BasePermission
        {
        }
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}
