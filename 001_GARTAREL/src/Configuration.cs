/*
 * Holds the application's global and network settings and moves them between the engine and XML
 * text. Each settings object is created lazily, with default parameters, on its first read. Every
 * public operation takes the write lock of the inherited ctrl field before touching the settings
 * and releases it in a finally block, so the lock is freed even when XML parsing throws. Server
 * settings are deserialized and copied whole into this object. Client settings are exchanged only
 * through Retrieve calls that are limited to the client allowed-parameter lists.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARTAREL
{
    public delegate void LoadHandler(TextReader reader);
    public delegate void SaveHandler(TextWriter writer);

    public class Configuration : GARTAREL.Common.Configuration
    {
        /// <summary>
        /// Stays null until the first read or assignment of GlobalSettings; the getter fills it
        /// lazily.
        /// </summary>
        private Singleton<GlobalSettings> globalSettings;
        private Singleton<NetworkSettings> networkSettings;

        public event LoadHandler Load;
        public event SaveHandler Save;

        /// <summary>
        /// On first read, the getter creates the wrapper and calls LoadDefaultParams on its object
        /// before returning it. Later reads return that same object.
        /// </summary>
        public GlobalSettings GlobalSettings
        {
            get
            {
                if (globalSettings == null)
                {
                    globalSettings = new Singleton<GlobalSettings>();
                    globalSettings.Object.LoadDefaultParams();
                }

                return globalSettings.Object;
            }

            // Replacing the wrapper means a later read returns value exactly as given, with no
            // defaults loaded, even if value is null.
            set
            {
                globalSettings = new Singleton<GlobalSettings>();
                globalSettings.Object = value;
            }
        }

        public NetworkSettings NetworkSettings
        {
            get
            {
                if (networkSettings == null)
                {
                    networkSettings = new Singleton<NetworkSettings>();
                    networkSettings.Object.LoadDefaultParams();
                }

                return networkSettings.Object;
            }

            set
            {
                networkSettings = new Singleton<NetworkSettings>();
                networkSettings.Object = value;
            }
        }

        /// <summary>
        /// Refreshes both settings objects from the engine, global first and then network. Reading
        /// the properties here may first create them with their defaults.
        /// </summary>
        public override void Synchronize()
        {
            ctrl.EnterWriteLock();
            try
            {

                GlobalSettings.LoadDataFromEngine();

                NetworkSettings.LoadDataFromEngine();

            }
            finally
            {
                ctrl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Unlike the client path, this copies every deserialized setting through
        /// SerializableConfiguration.Copy with no parameter filter. If the XML is malformed,
        /// Deserialize throws and this object is left unchanged.
        /// </summary>
        public override void LoadServerSettings(TextReader reader)
        {
            ctrl.EnterWriteLock();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SerializableConfiguration));

                SerializableConfiguration configuration = (SerializableConfiguration)serializer.Deserialize(reader);

                SerializableConfiguration.Copy(configuration, this);
            }
            finally
            {
                ctrl.ExitWriteLock();
            }
        }

        public override void LoadClientSettings(TextReader reader)
        {
            ctrl.EnterWriteLock();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SerializableConfiguration));

                SerializableConfiguration configuration = (SerializableConfiguration)serializer.Deserialize(reader);

                // A section that is null after deserialization leaves the matching current
                // settings untouched.
                if (configuration.GlobalSettings != null)
                {
                    configuration.GlobalSettings.Retrieve(GlobalSettings, Source.ClientConfig.GlobalSettingsHandler.allowedParameters);
                }

                if (configuration.NetworkSettings != null)
                {
                    configuration.NetworkSettings.Retrieve(NetworkSettings, Source.ClientConfig.NetworkSettingsHandler.allowedParameters);
                }
            }
            finally
            {
                ctrl.ExitWriteLock();
            }
        }

        /// <summary>
        /// Writes the current global and network settings as one SerializableConfiguration XML
        /// document. Reading the properties creates default settings if none exist yet.
        /// </summary>
        public override void SaveClientSettings(TextWriter writer)
        {
            ctrl.EnterWriteLock();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SerializableConfiguration));

                SerializableConfiguration serializableConfiguration = new SerializableConfiguration();
                // Each section starts empty and is filled by Retrieve using only the
                // client-allowed parameters, so other parameters are not written.
                serializableConfiguration.GlobalSettings = new SerializableGlobalSettings();
                serializableConfiguration.GlobalSettings.Retrieve(GlobalSettings, Source.ClientConfig.GlobalSettingsHandler.allowedParameters);
                serializableConfiguration.NetworkSettings = new SerializableNetworkSettings();
                serializableConfiguration.NetworkSettings.Retrieve(NetworkSettings, Source.ClientConfig.NetworkSettingsHandler.allowedParameters);
                serializer.Serialize(writer, serializableConfiguration);
            }
            finally
            {
                ctrl.ExitWriteLock();
            }
        }
    }
}
