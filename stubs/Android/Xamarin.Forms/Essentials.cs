// Stand-in for the Android part of Xamarin.Essentials (part of the Android host stand-in,
// stubs/Android): permission requests that the host answers through the activity.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content.PM;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        static readonly Dictionary<int, TaskCompletionSource<bool>> Pending = new Dictionary<int, TaskCompletionSource<bool>>();
        static int _nextCode = 1000;

        /// <summary>The permission requests the host has not answered yet, by request code.</summary>
        public static Dictionary<int, string[]> Requests { get; } = new Dictionary<int, string[]>();

        /// <summary>Asks the host for permissions; true when all are granted.</summary>
        public static Task<bool> RequestPermissionsAsync(params string[] permissions)
        {
            int code = _nextCode++;
            var pending = new TaskCompletionSource<bool>();
            Pending[code] = pending;
            Requests[code] = permissions;
            return pending.Task;
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            Requests.Remove(requestCode);
            if (Pending.Remove(requestCode, out var pending))
                pending.TrySetResult(grantResults.Length > 0 && grantResults.All(g => g == Permission.Granted));
        }
    }
}
