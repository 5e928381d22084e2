/*
 * Builds a plugin composition over the given directories and fills a list of lazily created
 * exports of T, each carrying IMediaSuiteModuleInfo metadata. The constructor adds one
 * DirectoryCatalog per existing path to an aggregate catalog, wraps that in a CompositionContainer
 * and composes this instance, which lets the container set the ImportMany Extensions property.
 * Modules turns each lazy export into a (value, metadata) pair, and PrintExtensionInfo logs each
 * export's details. If composition throws, the error goes to the console and Extensions may stay
 * null, which both readers check for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

using GarriTor.Logging;

namespace GarriTor.Additional.Plugins
{
    public class ExtensionsModuleManager<T> where T : IMediaSuiteModuleExtension
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly AggregateCatalog catalog;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CompositionContainer container;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly ILog log;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<Lazy<T, IMediaSuiteModuleInfo>> extensions;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExtensionsModuleManager(IList<string> paths)
        {
            // Holds one directory catalog per existing path, so the container sees every plugin
            // directory as one source.
            catalog = new AggregateCatalog();

            // The logger is created with MediaSuite as its category type, not this generic class.
            log = LogProvider.For<MediaSuite>();

            log.Debug("Loading extensions from paths.");

            // The paths are iterated through a copy; a null paths argument makes AddRange throw
            // before any catalog is built.
            List<string> paths2 = new List<string>();

            paths2.AddRange(paths);

            foreach (string path in paths2)
            {
                // Paths that don't exist are skipped without a log entry, so a wrong path simply
                // yields fewer plugins.
                if (Directory.Exists(path) == true)
                {
                    // This local shadows the field, so the field has to be written as this.catalog
                    // two lines below.
                    DirectoryCatalog catalog = new DirectoryCatalog(path);

                    catalog.Refresh();

                    this.catalog.Catalogs.Add(catalog);
                }
            }

            // The container is created only after all directory catalogs have been added, so it
            // sees every path.
            container = new CompositionContainer(this.catalog);

            // Composition needs the container from the line above; calling this any earlier would
            // use a null container.
            LoadExtensions();
        }

        /// <summary>
        /// Set by the container during ComposeParts through the setter, with one lazy entry per
        /// matching export.
        /// </summary>
        [ImportMany]
        internal List<Lazy<T, IMediaSuiteModuleInfo>> Extensions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return extensions;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                extensions = value;
            }
        }

        public IReadOnlyList<Tuple<T, IMediaSuiteModuleInfo>> Modules
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns an empty list instead of null, so callers can enumerate without
                // checking.
                if (Extensions == null || Extensions.Count == 0)
                    return new List<Tuple<T, IMediaSuiteModuleInfo>>();

                // Reading l.Value creates the export's instance on first access, and a new list is
                // built on every call.
                return (from l in Extensions select new Tuple<T, IMediaSuiteModuleInfo>(l.Value, l.Metadata)).ToList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadExtensions()
        {
            try
            {
                // Satisfies this instance's imports, which is what assigns Extensions.
                container.ComposeParts(this);
            }
            catch (CompositionException compositionException)
            {
                // Failures are written to the console, not the log, and are not rethrown, so
                // construction still succeeds.
                Console.WriteLine(compositionException.ToString());
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintExtensionInfo()
        {
            // Any exception below, including one thrown while Value creates an export, is caught
            // and reduced to one error line.
            try
            {
                // Null means composition never assigned the import, for example after a failed
                // ComposeParts.
                if (Extensions == null)
                {
                    log.Info("No plugins has been loaded.");

                    return;
                }

                log.Debug($"Extensions loaded { Extensions.Count }");

                if (Extensions.Count == 0)
                    return;

                foreach (Lazy<T, IMediaSuiteModuleInfo> export in Extensions)
                {
                    log.Debug("--");

                    // Reading Value creates the plugin instance if Modules has not already done
                    // so.
                    log.Debug("Path: " + export.Value.GetType().Assembly.Location);

                    log.Debug("Display Name: " + export.Metadata.DisplayName);

                    log.Debug("Description: " + export.Metadata.Description);

                    log.Debug("Version: " + export.Metadata.Version);

                    log.Debug($"Vendor: { export.Metadata.Vendor }");

                    log.Debug($"Operation Domain: { export.Metadata.OperationDomain }");

                    log.Debug($"Type: { export.Metadata.OperationType }");

                    log.Debug("Implements: " + export.Metadata.Implements);

                }

                log.Debug("--");

            }
            catch (Exception)
            {
                log.Error("Failed to print extensions list.");

            }
        }

    }

}
