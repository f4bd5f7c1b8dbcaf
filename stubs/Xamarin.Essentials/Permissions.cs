// Stand-in for Xamarin.Essentials.Permissions on this platform: the status of each permission is kept in a table
// that the head or a test may set; a request grants it, and the grant is kept in the data folder (permissions.txt),
// as the OS keeps it across starts of the app.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Permissions
    {
        /// <summary>Status per permission class name (e.g. "LocationAlways"); absent: Granted if granted before, else Unknown.</summary>
        public static Dictionary<string, PermissionStatus> Status { get; } = new Dictionary<string, PermissionStatus>();

        static string Granted => Path.Combine(Preferences.DataFolder, "permissions.txt");

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new()
        {
            lock (Status)
            {
                return Task.FromResult(Status.TryGetValue(typeof(T).Name, out var status) ? status
                    : File.Exists(Granted) && File.ReadAllLines(Granted).Contains(typeof(T).Name) ? PermissionStatus.Granted : PermissionStatus.Unknown);
            }
        }

        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new()
        {
            lock (Status)
            {
                Status[typeof(T).Name] = PermissionStatus.Granted;
                Directory.CreateDirectory(Preferences.DataFolder);
                File.AppendAllLines(Granted, new[] { typeof(T).Name });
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
