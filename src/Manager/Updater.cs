/*
 * Checks a Git-hosting release API for a newer build of the running app, can download and launch
 * its .msi installer, and can open a release page in the browser. GetLatestVersion is the hub. It
 * asks for the latest stable release, can also ask for the newest pre-release, and keeps the
 * higher tag by comparing them with IsNewerVersion. It stores the result in static cache fields
 * for an hour. IsUpdateAvailable, DownloadNewestInstaller and OpenReleasePage all call it, so they
 * share that cache and the pre-release flag. Every HTTP call blocks on .Result.
 */
using System;
using System.Net.Http;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text.Encodings.Web;
using System.Net;

namespace CarManagerV3.Manager
{
    class Updater
    {
        /// <summary>
        /// These URLs are built once when the type initializes, so a later change to the
        /// UpdateServerUrl setting does not reach them.
        /// </summary>
        private static readonly string GitApiUrl = Properties.Settings.Default.UpdateServerUrl + "/api/v1";
        private static readonly string GitRepoOwner = "sample-owner";
        private static readonly string GitRepoName = "carmanager-3";
        private static readonly string GitApiRepoUrl = $"{GitApiUrl}/repos/{GitRepoOwner}/{GitRepoName}";
        private static readonly string LatestReleaseEndpoint = GitApiRepoUrl + "/releases/latest";
        /// <summary>
        /// Only element [0] of this query's result is read later.
        /// </summary>
        private static readonly string PreReleaseEndpoint = GitApiRepoUrl + "/releases?limit=1&pre-release=true";

        /// <summary>
        /// Holds the last fetched tag. A failed fetch stores null here, and IsCacheValid treats
        /// null as a miss, so the next call asks the server again.
        /// </summary>
        private static string _latestVersionCache = null;
        private static DateTime _lastChecked = DateTime.MinValue;
        private static readonly int _cacheDurationMinutes = 60;
        private static bool _cacheIncludesPrerelease = false;
        /// <summary>
        /// When this is non-null, GetCurrentVersion returns it instead of reading the assembly
        /// version.
        /// </summary>
        private static readonly string _debugVersion = null;
        /// <summary>
        /// Only a real fetch in GetLatestVersion sets this, so a cache hit leaves the value from
        /// the most recent fetch.
        /// </summary>
        private static bool _isLatestVersionPrerelease = false;

        /// <summary>
        /// Get the current version from the executable.
        /// </summary>
        /// <param name="cutTrailingZeros">Cut trailing .zero</param>
        /// <returns></returns>
        public static string GetCurrentVersion(bool cutTrailingZeros = false)
        {
            if(_debugVersion != null)
            {
                return _debugVersion;
            }
            string cVersion = (Assembly.GetEntryAssembly().GetName().Version ?? new Version(0, 0, 0, 0)).ToString();
            if (cutTrailingZeros)
            {
                while (cVersion.EndsWith(".0"))
                {
                    cVersion = cVersion.Substring(0, cVersion.Length - 2);
                }
                return cVersion;
            }
            return cVersion;
        }

        /// <summary>
        /// A cached answer only counts for the same pre-release mode. A call with true after one
        /// with false fetches again even if the hour has not passed.
        /// </summary>
        private static bool IsCacheValid(bool includePreRelease = false)
        {
            // Cache is invalid if the request type has changed or cache has expired
            if (includePreRelease != _cacheIncludesPrerelease || _latestVersionCache == null)
                return false;

            // For example, checked at 10:00: a call at 10:59 is a hit and a call at 11:00 is a
            // miss.
            return (DateTime.Now - _lastChecked).TotalMinutes < _cacheDurationMinutes;
        }
        private static void InvalidateCache()
        {
            _latestVersionCache = null;
            // Resetting the time as well as the tag makes every later IsCacheValid call fail until
            // SetCache runs.
            _lastChecked = DateTime.MinValue;
        }
        private static void SetCache(string version, bool includePreRelease = false)
        {
            _latestVersionCache = version;
            _cacheIncludesPrerelease = includePreRelease;
            _lastChecked = DateTime.Now;
        }

        /// <summary>
        /// Gets the current latest version from the Git releases.
        /// </summary>
        public static string GetLatestVersion(bool includePreRelease = false)
        {
            // Return cached version if still valid
            if (IsCacheValid(includePreRelease))
                return _latestVersionCache;

            // This stays null when the stable request returns a non-success status. Network errors
            // surface from .Result as exceptions instead.
            string? latestVersion = null;

            // First, get the normal (latest release) version
            using (HttpClient client = new HttpClient())
            {
                var response = client.GetAsync(LatestReleaseEndpoint).Result;
                if (response.IsSuccessStatusCode)
                {
                    dynamic data = JsonConvert.DeserializeObject(response.Content.ReadAsStringAsync().Result);
                    latestVersion = (string)data.tag_name;
                    _isLatestVersionPrerelease = false;
                }
            }

            // Then, if pre-releases are included, check if there's a newer pre-release
            if (includePreRelease)
            {
                using (HttpClient client = new HttpClient())
                {
                    var response = client.GetAsync(PreReleaseEndpoint).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        dynamic releases = JsonConvert.DeserializeObject(response.Content.ReadAsStringAsync().Result);
                        if (releases.Count > 0)
                        {
                            var preReleaseVersion = (string)releases[0].tag_name;
                            // Only update if the pre-release is newer than the normal release
                            if (IsNewerVersion(preReleaseVersion, latestVersion))
                            {
                                latestVersion = preReleaseVersion;
                                _isLatestVersionPrerelease = true;
                            }
                        }
                    }
                }
            }

            // A null result is cached too, together with the mode it was fetched in.
            SetCache(latestVersion, includePreRelease);
            return latestVersion;
        }
        public static bool IsNewerVersion(string? versionA, string? versionB)
        {
            // A missing candidate is never newer. A missing baseline always loses to a present
            // candidate.
            if ( versionA == null )
            {
                return false;
            }
            if ( versionB == null )
            {
                return true;
            }

            // A pre-release suffix such as "-beta.1" is not part of the compared number.
            var version1 = new Version(versionA.TrimStart('v').Split('-', '+')[0]);
            // For example, "v2.1.0-beta.1" compares as 2.1.0. A tag that is not two to four
            // dot-separated numbers after trimming makes the Version constructor throw.
            var version2 = new Version(versionB.TrimStart('v').Split('-', '+')[0]);

            return version1 > version2;
        }
        public static void DownloadNewestInstaller( bool includePreRelease = false )
        {
            var version = GetLatestVersion(includePreRelease);
            if (version == null)
            {
                throw new Exception("Could not fetch latest version from Git API.");
            }
            // Get release info for this tag
            string releaseUrl = $"{GitApiRepoUrl}/releases/tags/{version}";

            using (HttpClient client = new HttpClient())
            {
                var response = client.GetAsync(releaseUrl).Result;
                if (response.IsSuccessStatusCode)
                {
                    dynamic release = JsonConvert.DeserializeObject(response.Content.ReadAsStringAsync().Result);

                    string downloadUrl = null;

                    // The first asset whose name ends in ".msi" wins, and any others are ignored.
                    foreach (var asset in release.assets)
                    {
                        if (((string)asset.name).EndsWith(".msi"))
                        {
                            downloadUrl = asset.browser_download_url;
                            break;
                        }
                    }

                    if (downloadUrl == null)
                    {
                        throw new Exception("Could not find installer asset in the latest release.");
                    }

                    // Characters that are invalid in file names are replaced with '_', so a tag
                    // containing one still gives a usable temp file name.
                    string installerName = $"CarManagerInstaller_{version}.msi";
                    foreach (char invalidChar in Path.GetInvalidFileNameChars())
                    {
                        installerName = installerName.Replace(invalidChar, '_');
                    }
                    string tempPath = Path.Combine(Path.GetTempPath(), installerName);

                    using (WebClient downloader = new WebClient())
                    {
                        downloader.DownloadFile(downloadUrl, tempPath);
                    }

                    // UseShellExecute hands the .msi to Windows, which opens it with the program
                    // associated with that file type.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = tempPath,
                        UseShellExecute = true
                    });

                    // The app exits right after launching the installer and does not wait for it
                    // to finish.
                    Application.Exit();
                }
                else
                {
                    throw new Exception("Could not fetch release information from Git API.");
                }
            }
        }

        public static bool IsUpdateAvailable(bool includePreRelease = false)
        {
            string currentVersion = GetCurrentVersion();
            string latestVersion = GetLatestVersion(includePreRelease);
            if ( IsNewerVersion(versionA: latestVersion, versionB: currentVersion) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the release page in the default browser.
        /// </summary>
        public static void OpenReleasePage(string? version = null)
        {
            if (version == null)
            {
                // This defaults to including pre-releases, unlike IsUpdateAvailable. A null result
                // leaves the URL ending in "/tag/".
                version = GetLatestVersion(true);
            }
            string releasePageUrl = $"{Properties.Settings.Default.UpdateServerUrl}/{GitRepoOwner}/{GitRepoName}/releases/tag/{version}";
            Process.Start(new ProcessStartInfo
            {
                FileName = releasePageUrl,
                UseShellExecute = true
            });
        }

        public static bool IsLatestVersionPrerelease()
        {
            // Describes the tag chosen by the most recent fetch, not necessarily the mode of the
            // latest call.
            return _isLatestVersionPrerelease;
        }
    }
}
