/*
 * Each call makes a unique folder under the temp path and sets SMARTAPP_DATA for this process;
 * AppSession also passes that folder to the head.
 */
using System;
using System.IO;

namespace SmartApp.Tests
{
    /// <summary>A new, empty data folder (SMARTAPP_DATA) for a test.</summary>
    public static class TestData
    {
        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "smartapp-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("SMARTAPP_DATA", folder);
            return folder;
        }
    }
}
