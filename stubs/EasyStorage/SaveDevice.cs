// Stand-in for the EasyStorage save library: the save device is a folder on disk named after the
// game, chosen when PromptForDevice is called; files are really written and read through the
// stream actions they are given.
using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace EasyStorage
{
    public delegate void FileAction(Stream stream);

    public enum SaveDeviceEventResponse { Nothing, Prompt, Force }

    public class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
    }

    public interface ISaveDevice
    {
        bool FileExists(string fileName);
        void Save(string fileName, FileAction saveAction);
        bool Load(string fileName, FileAction loadAction);
    }

    public abstract class SaveDevice : GameComponent, ISaveDevice
    {
        /// <summary>
        /// Where the games' folders are made; a test points it at a folder of its own.
        /// </summary>
        public static string StorageRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SavedGames");

        private readonly string gameName;
        private string folder;

        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        protected SaveDevice(string in_GameName) : base(null)
        {
            gameName = in_GameName;
        }

        public bool HasValidStorageDevice { get { return folder != null; } }

        public void PromptForDevice()
        {
            folder = Path.Combine(StorageRoot, gameName);
            Directory.CreateDirectory(folder);
        }

        public bool FileExists(string fileName)
        {
            return File.Exists(Path.Combine(folder, fileName));
        }

        public void Save(string fileName, FileAction saveAction)
        {
            using (Stream stream = File.Create(Path.Combine(folder, fileName)))
                saveAction(stream);
        }

        public bool Load(string fileName, FileAction loadAction)
        {
            if (!FileExists(fileName))
                return false;
            using (Stream stream = File.OpenRead(Path.Combine(folder, fileName)))
                loadAction(stream);
            return true;
        }
    }

    public class SharedSaveDevice : SaveDevice
    {
        public SharedSaveDevice(string in_GameName) : base(in_GameName) { }
    }
}
