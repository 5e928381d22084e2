/*
 * Lists audio output and input devices through either DirectSound or the GarriTor wave API, chosen
 * by AudioConfig.PlaybackDirectSound and AudioConfig.RecordDirectSound, and caches each list in a
 * static field along with a default device. The caches start null and are filled lazily by
 * GetPlayers, GetRecorders, DefaultPlayer and DefaultRecorder, or ahead of time by InitDevices.
 * RefreshDevices sets them back to null so that the next access enumerates again. Rebuilding and
 * clearing the caches happens under the m_syncRoot lock taken through LockManager. Repeated device
 * names get numeric suffixes, which lets FindPlayer and FindRecorder match on the exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GALVETIX.Audio
{
    /// <summary>
    /// Audio recorder and player device information
    /// </summary>
    public class AudioDeviceInfo
    {
        /// <summary>
        /// Synchronization root
        /// </summary>
        static object m_syncRoot = new object();
        /// <summary>
        /// Audio devices are initialized
        /// </summary>
        static bool m_initialized = false;
        /// <summary>
        /// Initialize audio devices
        /// </summary>
        public static void InitDevices()
        {
            // The flag is set before any work, so only the first call initializes. A later call
            // returns at once, even if that first call threw partway through.
            if (!m_initialized)
            {
                m_initialized = true;
                AudioHelper.Unlock();
                Utils.ClassCache.Initialize();
                DvsiDongle.DvsiDongleManager.Initialize();
                // Enumerates only while a cache is still null, so a list already built by an
                // earlier GetPlayers or GetRecorders call is kept.
                if (m_players == null) RefreshPlayers();
                if (m_recorders == null) RefreshRecorders();
                // Creates and immediately disposes an Ambe encoder and, below, an Ambe decoder.
                // Any exception is swallowed, so a failure of that codec does not stop InitDevices
                // from completing.
                try
                {
                    AudioCodecInfo.Ambe.GetEncoder().Dispose();
                }
                catch
                {
                }
                try
                {
                    AudioCodecInfo.Ambe.GetDecoder().Dispose();
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Device list refresh time
        /// </summary>
        static DateTime m_refreshLastTime = DateTime.Now;
        /// <summary>
        /// Refresh device list
        /// </summary>
        public static void RefreshDevices()
        {
            // Only the cached lists and defaults are cleared here. Enumeration waits for the next
            // GetPlayers, GetRecorders, DefaultPlayer, DefaultRecorder or Find call, or for an
            // explicit Refresh call.
            using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
            {
                AudioLogger.WriteLog(AudioLogSeverity.Information, "Refresh audio devices");
                m_defaultPlayer = null;
                m_players = null;

                m_defaultRecorder = null;
                m_recorders = null;
            }
            // Set after the lock is released. RefreshLastTime therefore reports when the caches
            // were last cleared (initially the time the class was loaded), not when devices were
            // last enumerated.
            m_refreshLastTime = DateTime.Now;
        }
        /// <summary>
        /// Get time of last devices refreshing
        /// </summary>
        public static DateTime RefreshLastTime
        {
            get { return m_refreshLastTime; }
        }

        ////////////player////////////

#region player

        /// <summary>
        /// Player device id
        /// </summary>
        int m_deviceId;
        /// <summary>
        /// Player device guid
        /// </summary>
        Guid m_deviceGuid;
        /// <summary>
        /// Player device name
        /// </summary>
        string m_name;
        /// <summary>
        /// Player device type
        /// </summary>
        AudioDeviceType m_deviceType = AudioDeviceType.Output;
        /// <summary>
        /// Player device unique identifier
        /// </summary>
        string m_deviceUid = string.Empty;
        /// <summary>
        /// Player device is valid
        /// </summary>
        bool m_isValid = true;

        /// <summary>
        /// Create a new instance of the AudioDeviceInfo class
        /// </summary>
        /// <param name="deviceType">Audio device type</param>
        /// <param name="deviceId">Audio device identifier</param>
        /// <param name="deviceGuid">Audio device GUID</param>
        /// <param name="deviceUid">Audio device UID</param>
        /// <param name="name">Name</param>
        internal AudioDeviceInfo(AudioDeviceType deviceType, int deviceId, Guid deviceGuid, string deviceUid, string name)
        {
            // Values are stored as given. For the entry that the loaders mark with an empty GUID,
            // the id is negative and the uid is empty.
            m_deviceType = deviceType;
            m_deviceId = deviceId;
            m_deviceGuid = deviceGuid;
            m_deviceUid = deviceUid;
            m_name = name;
        }
        /// <summary>
        /// Player device id
        /// </summary>
        internal int DeviceId
        {
            get { return m_deviceId; }
        }
        /// <summary>
        /// Player device guid
        /// </summary>
        internal Guid DeviceGuid
        {
            get { return m_deviceGuid; }
        }
        /// <summary>
        /// Player device unique identifier
        /// </summary>
        internal string DeviceUid
        {
            get { return m_deviceUid; }
        }
        /// <summary>
        /// Player device name
        /// </summary>
        public string Name
        {
            get { return m_name; }
            // The private setter is used only by the refresh methods, to append duplicate-name
            // suffixes such as " (2)".
            private set { m_name = value; }
        }
        /// <summary>
        /// Player device is valid
        /// </summary>
        public bool IsValid
        {
            get { return m_isValid; }
            set { m_isValid = value; }
        }
        /// <summary>
        /// Player device type
        /// </summary>
        public AudioDeviceType DeviceType
        {
            get { return m_deviceType; }
        }
        /// <summary>
        /// Default player
        /// </summary>
        static AudioDeviceInfo m_defaultPlayer = null;
        /// <summary>
        /// All player devices
        /// </summary>
        static List<AudioDeviceInfo> m_players = null;
        /// <summary>
        /// Refresh player devices
        /// </summary>
        public static void RefreshPlayers()
        {
            using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
            {
                // The list is built in locals and published at the end, so the cache is replaced
                // by a single assignment rather than filled in place.
                List<AudioDeviceInfo> players = new List<AudioDeviceInfo>();
                AudioDeviceInfo defaultPlayer = null;
                try
                {
                    if (AudioConfig.PlaybackDirectSound)
                        loadDirectSoundPlayers(players, ref defaultPlayer);
                    else
                        loadGarriTorPlayers(players, ref defaultPlayer);
                    // Gives repeated names a counter suffix. For three devices named "Speakers",
                    // pass i = 0 renames the later two to "Speakers (2)" and "Speakers (3)". The
                    // renamed entries no longer equal the earlier name, so later passes leave them
                    // alone, and the first occurrence keeps its plain name.
                    for (int i = 0; i < players.Count; i++)
                    {
                        string name = players[i].Name;
                        int count = 1;
                        for (int j = i + 1; j < players.Count; j++)
                        {
                            if (players[j].Name == name)
                            {
                                players[j].Name += string.Format(" ({0})", ++count);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception during enumeration or renaming is logged, and the devices
                    // collected so far are still sorted and cached. The list then becomes empty or
                    // partial rather than null, so GetPlayers does not re-enumerate on its own.
                    AudioLogger.WriteLog(ex, "Refresh audio players error");
                }
                // Devices with a negative id sort first, then the rest by name; the negative id
                // marks the entry with an empty GUID (DirectSound) or index uint.MaxValue
                // (GarriTor).
                if (players.Count > 1) players.Sort(delegate(AudioDeviceInfo x, AudioDeviceInfo y)
                {
                    if (x.DeviceId < 0 && y.DeviceId >= 0) return -1;
                    if (y.DeviceId < 0 && x.DeviceId >= 0) return 1;
                    // Between two negative-id entries, or two non-negative ones, the order falls
                    // back to the culture-sensitive Name.CompareTo. List.Sort is not stable.
                    return x.Name.CompareTo(y.Name);
                });
                // Stores a copy, so the local list logged below and the cache are separate lists
                // that hold the same AudioDeviceInfo objects.
                m_players = new List<AudioDeviceInfo>(players);
                // Stays null when no device got id 0; in that case every DefaultPlayer read
                // triggers another enumeration.
                m_defaultPlayer = defaultPlayer;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Players:");
                foreach (AudioDeviceInfo di in players)
                    sb.AppendLine(di.Name);
                sb.Append("Default player: " + (defaultPlayer?.Name ?? "Unknown"));
                AudioLogger.WriteLog(AudioLogSeverity.Information, sb.ToString());
            }
        }
        /// <summary>
        /// Walks DirectSound output devices in enumeration order. An entry with an empty DriverGuid
        /// gets id -1 and an empty uid; the others get consecutive ids from 0, with the GUID string
        /// as uid. The first of these becomes the default, so [empty, A, B] yields ids -1, 0, 1
        /// with A as default.
        /// </summary>
        private static void loadDirectSoundPlayers(List<AudioDeviceInfo> players, ref AudioDeviceInfo defaultPlayer)
        {
            Microsoft.DirectX.DirectSound.DevicesCollection coll = new Microsoft.DirectX.DirectSound.DevicesCollection();
            int index = 0;
            foreach (Microsoft.DirectX.DirectSound.DeviceInformation info in coll)
            {
                AudioDeviceInfo di;
                if (info.DriverGuid.Equals(Guid.Empty))
                {
                    di = new AudioDeviceInfo(AudioDeviceType.Output, -1, info.DriverGuid, string.Empty, info.Description);
                }
                else
                {
                    di = new AudioDeviceInfo(AudioDeviceType.Output, index, info.DriverGuid, info.DriverGuid.ToString(), info.Description);
                    if (index == 0) defaultPlayer = di;
                    index++;
                }
                players.Add(di);
            }

        }
        /// <summary>
        /// Uses a temporary WaveOutput that is disposed on exit, and a null Devices collection
        /// leaves the list empty. The device with Index 0 becomes the default, and an exception on
        /// a single device is logged and that device is skipped.
        /// </summary>
        private static void loadGarriTorPlayers(List<AudioDeviceInfo> players, ref AudioDeviceInfo defaultPlayer)
        {
            using (GarriTor.Wave.WaveOutput tmp = new GarriTor.Wave.WaveOutput())
            {
                if (tmp.Devices != null)
                    foreach (GarriTor.Devices.AudioDeviceInfo info in tmp.Devices)
                    {
                        try
                        {
                            // The GUID is freshly generated on every refresh, so DeviceGuid and
                            // DeviceUid of a GarriTor device differ between refreshes and
                            // cannot identify it over time.
                            Guid deviceGuid = (info.Index == uint.MaxValue) ? Guid.Empty : Guid.NewGuid();
                            string deviceUid = (deviceGuid == Guid.Empty) ? string.Empty : deviceGuid.ToString();
                            // The cast (int)info.Index maps uint.MaxValue to -1 in an unchecked
                            // context, which is what places that entry first in the sort.
                            AudioDeviceInfo di = new AudioDeviceInfo(AudioDeviceType.Output, (int)info.Index, deviceGuid, deviceUid, info.Name);
                            if (info.Index == 0) defaultPlayer = di;
                            players.Add(di);
                        }
                        catch (Exception ex)
                        {
                            AudioLogger.WriteLog(ex, "Refresh audio players error");
                        }
                    }
            }
        }
        /// <summary>
        /// Get default player
        /// </summary>
        public static AudioDeviceInfo DefaultPlayer
        {
            get
            {
                // Double-checked: the unlocked test avoids the lock in the common case, and the
                // repeated test under the lock stops a caller that waited from enumerating again
                // after another thread has finished.
                if (m_defaultPlayer == null)
                {
                    using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
                    {
                        if (m_defaultPlayer == null) RefreshPlayers();
                    }
                }
                // May return null.
                return m_defaultPlayer;
            }
        }
        /// <summary>
        /// Get all players
        /// </summary>
        /// <returns>All players</returns>
        public static List<AudioDeviceInfo> GetPlayers()
        {
            if (m_players == null)
            {
                using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
                {
                    if (m_players == null) RefreshPlayers();
                }
            }
            // Returns a new list on each call, so callers can add, remove or reorder entries
            // without touching the cache. The AudioDeviceInfo objects inside are shared.
            return new List<AudioDeviceInfo>(m_players);
        }
        /// <summary>
        /// Find player with specified name
        /// </summary>
        /// <param name="name">Player name</param>
        /// <returns>Player or NULL by default</returns>
        public static AudioDeviceInfo FindPlayer(string name)
        {
            // A null or empty name selects the default player, which may itself be null. Otherwise
            // the match is exact and case-sensitive against names that include any duplicate
            // suffix, and null means no match.
            if (string.IsNullOrEmpty(name)) return DefaultPlayer;
            foreach (AudioDeviceInfo d in GetPlayers())
                if (d.Name.Equals(name)) return d;
            return null;
        }
        /// <summary>
        /// Create default audio player
        /// </summary>
        /// <returns>Audio player</returns>
        internal static WaveOut.IWaveOut CreatePlayer()
        {
            // Chooses the implementation by the PlaybackDirectSound setting, which is the
            // setting used to enumerate players.
            if (AudioConfig.PlaybackDirectSound)
                return createDirectSoundPlayer();
            else
                return createGarriTorPlayer();
        }
        private static WaveOut.IWaveOut createDirectSoundPlayer()
        {
            return new WaveOut.WaveOutputDirectSound();
        }
        private static WaveOut.IWaveOut createGarriTorPlayer()
        {
            return Utils.ClassCache.CreateInstance<WaveOut.WaveOutGarriTor>();
        }

#endregion

        ////////////recorder////////////

#region recorder
        /// <summary>
        /// Default recorder
        /// </summary>
        static AudioDeviceInfo m_defaultRecorder = null;
        /// <summary>
        /// All recorder devices
        /// </summary>
        static List<AudioDeviceInfo> m_recorders = null;
        /// <summary>
        /// Refresh recorder devices
        /// </summary>
        public static void RefreshRecorders()
        {
            // Mirrors RefreshPlayers for capture devices, chosen by AudioConfig.RecordDirectSound.
            // Renaming, sort order, partial caching on failure and logging follow the same rules.
            using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
            {
                List<AudioDeviceInfo> recorders = new List<AudioDeviceInfo>();
                AudioDeviceInfo defaultRecorder = null;
                try
                {
                    if (AudioConfig.RecordDirectSound)
                        loadDirectSoundRecorders(recorders, ref defaultRecorder);
                    else
                        loadGarriTorRecorders(recorders, ref defaultRecorder);
                    for (int i = 0; i < recorders.Count; i++)
                    {
                        string name = recorders[i].Name;
                        int count = 1;
                        for (int j = i + 1; j < recorders.Count; j++)
                        {
                            if (recorders[j].Name == name)
                            {
                                recorders[j].Name += string.Format(" ({0})", ++count);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AudioLogger.WriteLog(ex, "Refresh audio recorders error");
                }
                if (recorders.Count > 1) recorders.Sort(delegate(AudioDeviceInfo x, AudioDeviceInfo y)
                {
                    if (x.DeviceId < 0 && y.DeviceId >= 0) return -1;
                    if (y.DeviceId < 0 && x.DeviceId >= 0) return 1;
                    return x.Name.CompareTo(y.Name);
                });
                m_recorders = new List<AudioDeviceInfo>(recorders);
                m_defaultRecorder = defaultRecorder;
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Recorders:");
                foreach (AudioDeviceInfo di in recorders)
                    sb.AppendLine(di.Name);
                sb.Append("Default recorder: " + (defaultRecorder?.Name ?? "Unknown"));
                AudioLogger.WriteLog(AudioLogSeverity.Information, sb.ToString());
            }
        }

        /// <summary>
        /// Uses the same id scheme as loadDirectSoundPlayers, over DirectSound capture devices: an
        /// empty DriverGuid gives id -1, the others get consecutive ids from 0, and the first of
        /// those is the default recorder.
        /// </summary>
        private static void loadDirectSoundRecorders(List<AudioDeviceInfo> recorders, ref AudioDeviceInfo defaultRecorder)
        {
            Microsoft.DirectX.DirectSound.CaptureDevicesCollection coll = new Microsoft.DirectX.DirectSound.CaptureDevicesCollection();
            int index = 0;
            foreach (Microsoft.DirectX.DirectSound.DeviceInformation info in coll)
            {
                AudioDeviceInfo di;
                if (info.DriverGuid.Equals(Guid.Empty))
                {
                    di = new AudioDeviceInfo(AudioDeviceType.Input, -1, info.DriverGuid, string.Empty, info.Description);
                }
                else
                {
                    di = new AudioDeviceInfo(AudioDeviceType.Input, index, info.DriverGuid, info.DriverGuid.ToString(), info.Description);
                    if (index == 0) defaultRecorder = di;
                    index++;
                }
                recorders.Add(di);
            }
        }
        /// <summary>
        /// Uses a temporary WaveInput. The device with Index 0 is the default; Index uint.MaxValue
        /// gets an empty GUID and uid; and every other device gets a newly generated GUID on each
        /// refresh.
        /// </summary>
        private static void loadGarriTorRecorders(List<AudioDeviceInfo> recorders, ref AudioDeviceInfo defaultRecorder)
        {
            using (GarriTor.Wave.WaveInput tmp = new GarriTor.Wave.WaveInput())
            {
                if (tmp.Devices != null)
                    foreach (GarriTor.Devices.AudioDeviceInfo info in tmp.Devices)
                    {
                        try
                        {
                            Guid deviceGuid = (info.Index == uint.MaxValue) ? Guid.Empty : Guid.NewGuid();
                            string deviceUid = (deviceGuid == Guid.Empty) ? string.Empty : deviceGuid.ToString();
                            AudioDeviceInfo di = new AudioDeviceInfo(AudioDeviceType.Input, (int)info.Index, deviceGuid, deviceUid, info.Name);
                            if (info.Index == 0) defaultRecorder = di;
                            recorders.Add(di);
                        }
                        catch (Exception ex)
                        {
                            AudioLogger.WriteLog(ex, "Refresh audio recorders error");
                        }
                    }
            }
        }
        /// <summary>
        /// Get default recorder
        /// </summary>
        public static AudioDeviceInfo DefaultRecorder
        {
            get
            {
                // Re-enumerates on every read as long as no recorder with id 0 has been found.
                if (m_defaultRecorder == null)
                {
                    using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
                    {
                        if (m_defaultRecorder == null) RefreshRecorders();
                    }
                }
                return m_defaultRecorder;
            }
        }
        /// <summary>
        /// Get all recorders
        /// </summary>
        /// <returns>All recorders</returns>
        public static List<AudioDeviceInfo> GetRecorders()
        {
            if (m_recorders == null)
            {
                using (Lock.LockManager.LockItem objLock = Lock.LockManager.Lock(m_syncRoot, new TimeSpan(0, 0, 1), "AudioDeviceInfo.SyncRoot"))
                {
                    if (m_recorders == null) RefreshRecorders();
                }
            }
            // A fresh copy of the cached list; the device objects inside are shared.
            return new List<AudioDeviceInfo>(m_recorders);
        }
        /// <summary>
        /// Find recorder with specified name
        /// </summary>
        /// <param name="name">Recorder name</param>
        /// <returns>Recorder or NULL by default</returns>
        public static AudioDeviceInfo FindRecorder(string name)
        {
            // A null or empty name returns the default recorder; otherwise an exact,
            // case-sensitive match or null.
            if (string.IsNullOrEmpty(name)) return DefaultRecorder;
            foreach (AudioDeviceInfo d in GetRecorders())
                if (d.Name.Equals(name)) return d;
            return null;
        }
        /// <summary>
        /// Create default audio recorder
        /// </summary>
        /// <returns>Audio recorder</returns>
        internal static WaveIn.IWaveIn CreateRecorder()
        {
            // Chooses by RecordDirectSound, the same setting RefreshRecorders uses to enumerate.
            if (AudioConfig.RecordDirectSound)
                return createDirectSoundRecorder();
            else
                return createGarriTorRecorder();
        }
        private static WaveIn.IWaveIn createDirectSoundRecorder()
        {
            return new WaveIn.WaveInDirectSound();
        }
        private static WaveIn.IWaveIn createGarriTorRecorder()
        {
            return Utils.ClassCache.CreateInstance<WaveIn.WaveInGarriTor>();
        }
#endregion
    }
}
