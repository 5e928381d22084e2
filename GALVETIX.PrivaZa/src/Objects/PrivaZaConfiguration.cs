using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Modules;
using GALVETIX.PrivaZa.Objects.CustomDataStructures;
using GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Geo;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Objects
{
    /// <summary>
    /// The event-logic script of one option board: event and configuration modules, the handler
    /// lists the board runs on its events, the handler pool, global variables and geo regions.
    /// Saved as XML; <see cref="Render"/> compiles it to the EL image.
    /// </summary>
    /// <remarks>
    /// EL image: "EL", version byte, then big-endian 16-bit words: the offset of each handler list
    /// in <see cref="ConfigHeaderAddressFlag"/> order (0 when empty), the offset of the handler
    /// pool, the global memory size and the offset of the regions. Each list is a uintvar count
    /// followed by its handlers. Regions: uintvar count of radial regions (centre as zigzag
    /// uintvar longitude and latitude, radius in metres as uintvar), then uintvar count of
    /// polygons (uintvar point count and the points).
    /// </remarks>
    [XmlRoot("Configuration")]
    [XmlType("Configuration")]
    public class PrivaZaConfiguration : IElParent
    {
        public const byte ImageVersion = 4;
        public const int MaxGlobalMemorySize = 1024;
        /// <summary>Handler lists in the header: one per <see cref="ConfigHeaderAddressFlag"/> member from 0.</summary>
        const int HeaderListCount = (int)ConfigHeaderAddressFlag.SwiftRssiReadinessHandlersOffset + 1;

        public PrivaZaConfiguration()
        {
            Events = new PrivaZaObservableCollection<PrivaZaEventModule>(this);
            Modules = new PrivaZaModulesCollection(this);
            GlobalVariables = new PrivaZaGlobalVariablesCollection(this);
            SwiftHandlersPool = new PrivaZaHandlersPoolCollection(this);
            SwiftStartHandlers = new PrivaZaStartEventHandlersCollection(this);
            SwiftAccelerometerHandlers = new PrivaZaAccelerometerEventHandlersCollection(this);
            SwiftReceivedDataHandlers = new PrivaZaReceivedDataEventHandlersCollection(this);
            RadioStatusBrdcstHandlers = new RadioStatusBrdcstHandlersCollection(this);
            SwiftPhysicalUserInputHandlers = new SwiftPhysicalUserInputHandlersCollection(this);
            PrivaZaReceivedEventMsgHandlers = new PrivaZaReceivedEventMsgHandlersCollection(this);
            SwiftBconHandlers = new SwiftBconHandlersCollection(this);
            SwiftOptionBoardFeaturesHandlers = new PrivaZaOptionBoardFeaturesEventHandlersCollection(this);
            SwiftRssiReadinessHandlers = new PrivaZaRssiReadinessEventHandlersCollection(this);
            RadialRegions = new ObservableCollection<PrivaZaRadialRegion>();
            PolygonalRegions = new ObservableCollection<PrivaZaPolygonalRegion>();
            Regions = new PrivaZaRegionsCollection(RadialRegions, PolygonalRegions);
        }

        [XmlArrayItem("Event")]
        public PrivaZaObservableCollection<PrivaZaEventModule> Events { get; private set; }
        [XmlArrayItem("Module")]
        public PrivaZaModulesCollection Modules { get; private set; }
        [XmlArrayItem("Variable")]
        public PrivaZaGlobalVariablesCollection GlobalVariables { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaHandlersPoolCollection SwiftHandlersPool { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaStartEventHandlersCollection SwiftStartHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaAccelerometerEventHandlersCollection SwiftAccelerometerHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaReceivedDataEventHandlersCollection SwiftReceivedDataHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public RadioStatusBrdcstHandlersCollection RadioStatusBrdcstHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public SwiftPhysicalUserInputHandlersCollection SwiftPhysicalUserInputHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaReceivedEventMsgHandlersCollection PrivaZaReceivedEventMsgHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public SwiftBconHandlersCollection SwiftBconHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaOptionBoardFeaturesEventHandlersCollection SwiftOptionBoardFeaturesHandlers { get; private set; }
        [XmlArrayItem("Handler")]
        public PrivaZaRssiReadinessEventHandlersCollection SwiftRssiReadinessHandlers { get; private set; }

        /// <summary>Input pins are physical user input: their handlers run on that event.</summary>
        [XmlIgnore]
        public SwiftPhysicalUserInputHandlersCollection SwiftPinsHandlers { get { return SwiftPhysicalUserInputHandlers; } }

        [XmlArrayItem("Region")]
        public ObservableCollection<PrivaZaRadialRegion> RadialRegions { get; private set; }
        [XmlArrayItem("Region")]
        public ObservableCollection<PrivaZaPolygonalRegion> PolygonalRegions { get; private set; }
        [XmlIgnore]
        public PrivaZaRegionsCollection Regions { get; private set; }

        IEnumerable<PrivaZaObservableCollection<PrivaZaHandler>> HandlerLists
        {
            get
            {
                return new PrivaZaObservableCollection<PrivaZaHandler>[]
                {
                    SwiftStartHandlers, SwiftAccelerometerHandlers, SwiftReceivedDataHandlers, RadioStatusBrdcstHandlers,
                    SwiftPhysicalUserInputHandlers, PrivaZaReceivedEventMsgHandlers, SwiftBconHandlers,
                    SwiftOptionBoardFeaturesHandlers, SwiftRssiReadinessHandlers,
                };
            }
        }

        public IElParent GetParent()
        {
            return null;
        }

        #region XML

        static XmlSerializer s_serializer = new XmlSerializer(typeof(PrivaZaConfiguration));

        /// <summary>
        /// Names the caller's own classes that a script holds, such as the value classes of a CAN
        /// logger, to the XML of every configuration: Save, Load and the copy Compile makes.
        /// Each call replaces the classes named before.
        /// </summary>
        public static void SetXmlTypes(params System.Type[] types)
        {
            s_serializer = new XmlSerializer(typeof(PrivaZaConfiguration), types);
        }

        public void Save(Stream stream)
        {
            s_serializer.Serialize(stream, this);
        }

        public static PrivaZaConfiguration Load(Stream stream)
        {
            return (PrivaZaConfiguration)s_serializer.Deserialize(stream);
        }

        public PrivaZaConfiguration Clone()
        {
            using (var ms = new MemoryStream())
            {
                Save(ms);
                ms.Position = 0;
                return Load(ms);
            }
        }

        #endregion

        #region Validation

        public ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this);
            foreach (var h in SwiftHandlersPool.Concat(HandlerLists.SelectMany(l => l)))
                result.NestedValidation(h.Validate());
            foreach (var v in GlobalVariables)
            {
                result.NestedValidation(v.Validate());
                result.NestedValidation(new ValidationPropertyInfo("Name", GlobalVariables.ValidateItem(v.Name)));
            }
            if (GlobalVariables.UsedMemorySize > MaxGlobalMemorySize)
                result.NestedValidation(new ValidationPropertyInfo("GlobalVariables", ValidationResults.Invalid, Resources.Validation_ExceededMaxObjCount));
            foreach (var r in Regions)
            {
                result.NestedValidation(r.Validate());
                result.NestedValidation(new ValidationPropertyInfo("Name", Regions.ValidateItemName(r.Name)));
            }
            foreach (var e in Events)
                result.NestedValidation(e.Validate(this));
            foreach (var m in Modules)
                result.NestedValidation(m.Validate(this));
            return result;
        }

        #endregion

        #region Compile

        /// <summary>
        /// A copy of this script with every enabled event module and every configuration module
        /// expanded into handlers and variables, and the variables laid out in global memory.
        /// This configuration stays as it is.
        /// </summary>
        public PrivaZaConfiguration Compile()
        {
            var cfg = Clone();
            cfg.IncludeModules();
            cfg.GlobalVariables.AssignAddresses();
            return cfg;
        }

        /// <summary>
        /// The include driver: event modules first (they may register the core modules they
        /// need), then the configuration modules, including those added on the way.
        /// </summary>
        internal void IncludeModules()
        {
            foreach (var e in Events.ToList())
            {
                if (!e.IsEnabled) continue;
                e.Configuration = this;
                e.IncludeInternal(this);
            }
            var included = new HashSet<PrivaZaConfigurationModule>();
            for (var i = 0; i < Modules.Count; i++)
            {
                var m = Modules[i];
                if (!included.Add(m)) continue;
                m.Configuration = this;
                m.IncludeInternal(this);
            }
        }

        /// <summary>Compiles the script to the EL image that is written to the board.</summary>
        public byte[] Render()
        {
            return Compile().RenderCompiled();
        }

        internal byte[] RenderCompiled()
        {
            var memorySize = GlobalVariables.AssignAddresses();
            if (memorySize > MaxGlobalMemorySize)
                throw new RenderException(this, Resources.Validation_ExceededMaxObjCount + ": " + memorySize + " bytes of global memory");
            // Handlers may refer to the offsets of pool handlers rendered after them; those
            // references are fixed-size, so a second pass with the offsets of the first is final.
            // Rendering may add variables or start handlers (on first use); repeat until stable.
            byte[] previous = null;
            for (var pass = 0; pass < 4; pass++)
            {
                var image = RenderImage(GlobalVariables.UsedMemorySize);
                if (previous != null && image.SequenceEqual(previous)) return image;
                previous = image;
            }
            return previous;
        }

        byte[] RenderImage(int memorySize)
        {
            using (var image = new MemoryStream())
            {
                // Lists are written after room for the header, so every offset (handlers note
                // their own) is an offset in the image.
                var headerSize = 3 + 2 * (HeaderListCount + 3);
                image.Write(new byte[headerSize], 0, headerSize);
                // Each list's offset goes to the header word its collection was given.
                var listOffsets = new int[HeaderListCount];
                foreach (var list in HandlerLists)
                    listOffsets[(int)list.HeaderAddressFlag] = list.Count == 0 ? 0 : RenderList(image, list);
                var poolOffset = RenderList(image, SwiftHandlersPool);
                var regionsOffset = (int)image.Position;
                RenderRegions(image);

                image.Position = 0;
                image.WriteByte((byte)'E');
                image.WriteByte((byte)'L');
                image.WriteByte(ImageVersion);
                foreach (var o in listOffsets)
                    SwiftFormatter.WriteBeUInt16(image, checked((ushort)o));
                SwiftFormatter.WriteBeUInt16(image, checked((ushort)poolOffset));
                SwiftFormatter.WriteBeUInt16(image, checked((ushort)memorySize));
                SwiftFormatter.WriteBeUInt16(image, checked((ushort)regionsOffset));
                return image.ToArray();
            }
        }

        static int RenderList(Stream image, PrivaZaObservableCollection<PrivaZaHandler> list)
        {
            var offset = (int)image.Position;
            list.Offset = offset;
            SwiftFormatter.PackU32var(image, (uint)list.Count);
            // A handler may add to its own list on first use; the next pass renders the addition.
            foreach (var h in list.ToList())
                h.Render(image);
            return offset;
        }

        void RenderRegions(Stream stream)
        {
            SwiftFormatter.PackU32var(stream, (uint)RadialRegions.Count);
            foreach (var r in RadialRegions)
            {
                if (r.CenterPoint == null)
                    throw new InvalidPropertyRenderException(r, "CenterPoint", Resources.Validation_ItemRequired);
                SwiftFormatter.PackS32var(stream, PrivaZaPolygonalRegion.RegionLon(r.CenterPoint.Longitude) >> 8);
                SwiftFormatter.PackS32var(stream, PrivaZaPolygonalRegion.RegionLat(r.CenterPoint.Latitude) >> 8);
                // Radius is kept in kilometres.
                SwiftFormatter.PackU32var(stream, (uint)(r.Radius * 1000));
            }
            SwiftFormatter.PackU32var(stream, (uint)PolygonalRegions.Count);
            foreach (var p in PolygonalRegions)
            {
                SwiftFormatter.PackU32var(stream, (uint)p.GeoPoints.Count);
                p.Render(stream);
            }
        }

        #endregion
    }
}
