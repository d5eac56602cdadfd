#region Usings

using System;
using System.IO;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using NORTALOR.RENDERING_3D;
using NORTALOR.CONTROLLERS;
using NORTALOR.OUTPUT;

#endregion

namespace NORTALOR
{
    /// <summary>
    /// XmlSerializer writes the public fields not marked XmlIgnore, so only MoveScale, RotateScale
    /// and CameraFOV go to and from the settings file.
    /// </summary>
    [Serializable]
    public class g_Constants
    {
        /// <summary>
        /// Load replaces this instance with a freshly deserialized one, so code that keeps its own
        /// reference to GET will not see reloaded values.
        /// </summary>
        public static g_Constants GET = new g_Constants();

        /// <summary>
        /// Declared as const to force a compiler error elsewhere
        /// </summary>
        [XmlIgnore]
        public const string userPreferencesFile = "UserPreferences.xml";

        [XmlIgnore]
        public const int MaxMouseStates = 30;
        [XmlIgnore]
        public const int MaxGamepadStates = 30;
        [XmlIgnore]
        public const int MaxKeyboardStates = 30;

        [XmlIgnore]
        public const string StreamName = "Settings25.xml";
        [XmlIgnore]
        public const string FileLocation = "Logs";

        #region Camera

        [XmlIgnore]
        public CameraMode InitialCameraMode;

        /// <summary>
        /// first person settings
        /// </summary>
        public float MoveScale = 10.0f;
        public float RotateScale = 3.0f;
        public float CameraFOV = 45.0f;

        #endregion

        #region DirectX - Backbuffer

        [XmlIgnore]
        public int BBWidth = 1280;

        [XmlIgnore]
        public int BBHeight = 720;

        [XmlIgnore]
        public MultiSampleType BBMSType = MultiSampleType.NonMaskable;

        #endregion

        #region Messagebus Signals

        [XmlIgnore]
        public static float StickButtonSensitivity = 0.3f;

        [XmlIgnore]
        public static float TriggerButtonSensitivity = 0.1f;

        #endregion

        /// <summary>
        /// Asset loaded timers
        /// </summary>
        [XmlIgnore]
        private int TimeTillLoad = int.MaxValue;

        /// <summary>
        /// Private empty constructor because this is a singleton
        /// for the only purpose of saving settings from the options
        /// screen.
        /// </summary>
        private g_Constants()
        {
        }

        public static void Startup()
        {
            GET.InitialCameraMode = CameraMode.FlyCameraNoClip;
        }

        /// <summary>
        /// Loads an xml file and overrides all of the current g_Constant values
        /// with the loaded xml values. Recommended for external use, that is NOT STARTUP
        /// </summary>
        /// <param name="file">xml file to load</param>
        public static void Load(string file)
        {
            // Every file is resolved against the FileLocation folder, under the folder the game
            // runs in; Save makes it when it is missing.
            String path = Path.Combine(FileLocation, file);

            // The first open only checks that the file can be read; when it can't, the current
            // values are written out so the second open finds a file.
            try
            {
                FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read);
                stream.Close();
            }
            catch (Exception)
            {

                // This writes StreamName, not the requested file, so for any other name the open
                // below still throws.
                Save(StreamName);
            }

            FileStream Stream = File.Open(path, FileMode.Open, FileAccess.Read);

            try
            {
                XmlSerializer Serializer = new XmlSerializer(typeof(g_Constants));
                GET = (g_Constants)Serializer.Deserialize(Stream);
            }
            finally
            {
                Stream.Close();
            }

            // TimeTillLoad is ignored by XmlSerializer because the field is private, so it is
            // reset here to keep the countdown in Update idle.
            GET.TimeTillLoad = int.MaxValue;
        }

        /// <summary>
        /// Saves the current constants to an xml file at the desired location.
        /// </summary>
        /// <param name="file">Filename and extension of the desired save location</param>
        public static void Save(string file)
        {
            String path = Path.Combine(FileLocation, file);
            Directory.CreateDirectory(FileLocation);

            // FileMode.Create truncates an existing file, so a failed Serialize leaves a partial
            // file behind.
            FileStream stream = File.Open(path, FileMode.Create);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(g_Constants));
                serializer.Serialize(stream, GET);
            }
            finally
            {
                stream.Close();
            }
        }

        public static void Update()
        {
            // temporary debug options
            if (g_Controller.GET.IsKeyDown(Keys.F12))
            {
                Save(StreamName);
            }

            if (g_Controller.GET.IsKeyDown(Keys.F11))
            {
                Load(StreamName);
            }

            // The countdown runs only once TimeTillLoad drops below 46; from int.MaxValue it never
            // starts, and Load puts it back to int.MaxValue.
            if (GET.TimeTillLoad < 46)
            {
                GET.TimeTillLoad--;
                if (GET.TimeTillLoad < 0)
                {
                    Load(StreamName);
                }
            }
        }
    }
}
