/*
 * Downloads an application list, or a single application by id, over HTTP and deserializes the
 * JSON into data-contract classes. AppListRoot holds the applications array, a configuration
 * naming the idle screen app, and the enabled app ids. ChromecastApp maps each application's JSON
 * fields. Both fetch methods get their stream from WebHelper.GetHttpStreamAsync, skip the first
 * four bytes, and then call the DeSerializeJson extension for the target type.
 */
using System;
using System.Threading.Tasks;

using System.Runtime.Serialization;
using System.IO;

using GarriTor.Devices.UI;

namespace GarriTor.Devices.Chromecast
{
    [DataContract]
    public class AppListRoot
    {

        [DataMember(Name = "applications")]
        public ChromecastApp[] Applications;

        [DataMember(Name = "configuration")]
        public Configuration Configuration;

        [DataMember(Name = "enabled_app_ids")]
        public string[] EnabledApplicationIDs;
    }

    [DataContract(Name = "applications")]
    public class ChromecastApp
    {

        [DataMember(Name = "allow_empty_post_data")]
        public bool AllowEmptyPostData;

        [DataMember(Name = "allow_restart")]
        public bool AllowRestart;

        [DataMember(Name = "app_id")]
        public string AppId;

        [DataMember(Name = "command_line")]
        public string CommandLine;

        [DataMember(Name = "dial_enabled")]
        public bool DialEnabled;

        [DataMember(Name = "dial_info")]
        public string DialInfo;

        [DataMember(Name = "display_name")]
        public string DisplayName;

        [DataMember(Name = "external")]
        public bool External;

        [DataMember(Name = "native_app")]
        public bool NativeApp;

        [DataMember(Name = "resolution_height")]
        public int ResolutionHeight;

        [DataMember(Name = "url")]
        public string Url;

        [DataMember(Name = "use_channel")]
        public bool UseChannel;

        [DataMember(Name = "uses_ipc")]
        public bool UsesIpc;        

        public override string ToString()
        {
            // Falls back to the app id when no display name was deserialized, so a listed app
            // still shows some label.
            return DisplayName ?? AppId;
        }
    }    

    [DataContract(Name = "configuration")]
    public class Configuration
    {
        [DataMember(Name = "idle_screen_app")]
        public string IdleScreenApp;
    }


    public static class ChromecastAppList
    {
        private const string AppListUrl = "http://app-list.example/apps";
        private const string AppByIdUrl = "http://app-list.example/app/";

        public static async Task<AppListRoot> GetAsync()
        {
            Stream s = await WebHelper.GetHttpStreamAsync(new Uri(AppListUrl));
            // The first four bytes of the response are skipped so that parsing starts after them.
            // GetHttpStreamAsync returns null on a non-OK status or an exception, and this line
            // then throws instead of returning a result.
            s.Position += 4;
            return s.DeSerializeJson<AppListRoot>();
        }

        public static async Task<ChromecastApp> GetbyAppId(string appId)
        {
            // The id is appended to the base URL as given, with no escaping.
            Stream s = await WebHelper.GetHttpStreamAsync(new Uri(AppByIdUrl + appId));
            // Same four-byte skip as the full list; a null stream from a failed request throws
            // here as well.
            s.Position += 4;
            return s.DeSerializeJson<ChromecastApp>();
        }
    }
}
