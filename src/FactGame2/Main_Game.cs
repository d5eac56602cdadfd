#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameStateManagement;
using System.IO;
using EasyStorage;
using System.Xml.Serialization;
using System.Timers;
using NORTALOR.MATH;
#endregion

namespace FactGame2
{
    /// <summary>
    /// Struct that is the basis of all my game settings
    /// </summary>
    public struct GameSettings
    {
        /// <summary>
        /// These plain public fields are what gets serialized as the settings.
        /// </summary>
        public int CurrentFont;
        public int CurrentBack;
        public float Music;
        public float Sound;
        public bool Animation;

        /// <summary>
        /// Stores the current settings
        /// </summary>
        /// <param name="fake"></param>
        public GameSettings(bool fake)
        {
            // The bool argument is never read; it only gives the struct a constructor that
            // snapshots the current option singletons.
            CurrentFont = NORTALOR.CONTENT.g_ContentLoader.GET.CurrentFont;
            CurrentBack = OptionsScreen.GET.CurrentBackground;
            Music = OptionsScreen.GET.CurrentMusicVolume;
            Sound = OptionsScreen.GET.CurrentSoundVolume;
            Animation = OptionsScreen.GET.CurrentIsTextAnimationOn;
        }

        /// <summary>
        /// Sets all the settings to the stored one
        /// </summary>
        /// <param name="g">The settings class to read from</param>
        public GameSettings(GameSettings g)
        {
            // This constructor also pushes the stored values into the live singletons, so building
            // one changes the running settings.
            NORTALOR.CONTENT.g_ContentLoader.GET.CurrentFont = g.CurrentFont;
            OptionsScreen.GET.CurrentBackground = g.CurrentBack;
            OptionsScreen.GET.CurrentMusicVolume = g.Music;
            OptionsScreen.GET.CurrentSoundVolume = g.Sound;
            OptionsScreen.GET.CurrentIsTextAnimationOn = g.Animation;

            CurrentFont = g.CurrentFont;
            CurrentBack = g.CurrentBack;
            Music = g.Music;
            Sound = g.Sound;
            Animation = g.Animation;
        }
    }
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class MainGame : Microsoft.Xna.Framework.Game
    {
        //Singleton reference
        public static MainGame GET;

        //The screen manager for the game
        public g_ScreenManager ScreenManager;

        //The xml serializer to store the facts
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(List<Fact>));
        //The xml serializer to store the settings
        private readonly XmlSerializer settingsSerializer = new XmlSerializer(typeof(List<GameSettings>));
        //Me putting the facts together to save to disk
        private List<Fact> FactsToSave;
        //Me getting the facts out from the disk
        private List<Fact> ReturnedList;

        //The settings to save
        private GameSettings RetSettings;
        private List<GameSettings> GameSettingsToSave;

        /// <summary>
        /// The main graphics stuff for the game
        /// </summary>
        public static GraphicsDeviceManager graphics;

        /// <summary>
        /// The singleton stuff for Xbox liveness
        /// </summary>
        public static Microsoft.Xna.Framework.GamerServices.GamerServicesComponent GSC;

        /// <summary>
        /// The singletong for the save device for me to store all my data in
        /// </summary>
        private static ISaveDevice saveDevice; //if no hdd dude

        //The lsit of all the songs
        private List<Song> music = new List<Song>();

        /// <summary>
        /// The sound of a beep effect when the menu is moved up and down and whenever anything interesting happens
        /// </summary>
        public SoundEffect MenuUp, MenuDown, MenuButtonPressed;

        /// <summary>
        /// Is the save system fully started
        /// </summary>
        public bool HasSaveSystemStarted = false;

        /// <summary>
        /// A singleton save device were we will store all hte stuff
        /// </summary>
        public SharedSaveDevice sharedSaveDevice;

        /// <summary>
        /// Has the settings been loaded this play session?
        /// </summary>
        private bool HasLoadedSettings = false;

        //Which song is being played
        private int MusicPlayed;
        //Time in seconds before new song is picked
        private float TimeTillSongPlay;

        /// <summary>
        /// Constructor, Just z00l stuff
        /// </summary>
        public MainGame()
        {
            //Singleton reference
            GET = this;

            //Graphics setup
            graphics = new GraphicsDeviceManager(this);
            // The game requires shader model 3.0 for both pixel and vertex shaders.
            graphics.MinimumPixelShaderProfile = ShaderProfile.PS_3_0;
            graphics.MinimumVertexShaderProfile = ShaderProfile.VS_3_0;
            graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PrepareDeviceSettings);

            // The 1280x720 size is what the screens' hard-coded centre of 640,360 assumes.
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredDepthStencilFormat = DepthFormat.Depth24Stencil8;

            //Gamer services stuff for xbox
            GSC = new GamerServicesComponent(this);
            // The gamer services component is needed before Guide.IsTrialMode is read in
            // LoadContent.
            Components.Add(GSC);

            //Creates the shared save device
            sharedSaveDevice = new SharedSaveDevice("Test Game");
            // The save device is a game component, so it is updated along with the game.
            Components.Add(sharedSaveDevice);

            //Starts the log
            NORTALOR.OUTPUT.Log.Initialize();
            NORTALOR.OUTPUT.Log.Write("Game has been started");
            NORTALOR.OUTPUT.Log.Write("Starting up systems...");
            NORTALOR.OUTPUT.Log.Write(""); //For some spacing

            //Setting up the screen manager
            ScreenManager = new g_ScreenManager(this);

            //Start the save device manager
            StartSaveManager();
        }

        /// <summary>
        /// Starts up and locates the correct save device to use
        /// </summary>
        public static void StartSaveManager()
        {
            // Once started for this game's device, the handlers are not added again.
            if (saveDevice == GET.sharedSaveDevice)
                return;

            //Start the configuration of the save devices
            GET.sharedSaveDevice.DeviceSelectorCanceled += delegate(object s, SaveDeviceEventArgs e) { e.Response = SaveDeviceEventResponse.Force; };
            // Force makes the device selector come back instead of letting play go on without
            // storage.
            GET.sharedSaveDevice.DeviceDisconnected += delegate(object s, SaveDeviceEventArgs e) { e.Response = SaveDeviceEventResponse.Force; };

            //Set the global saveDevice reference
            saveDevice = GET.sharedSaveDevice;
        }

        /// <summary>
        /// Saves the settings thnigy to a file
        /// </summary>
        /// <param name="stream"></param>
        private void SaveSettingsToFile(Stream stream)
        {
            //Clear the players list
            GameSettingsToSave = new List<GameSettings>();

            // The argument is ignored; this takes a snapshot of the current settings.
            GameSettingsToSave.Add(new GameSettings(false));

            //Serialize the game data
            settingsSerializer.Serialize(stream, GameSettingsToSave);
        }

        private void LoadSettingsFromFile(Stream stream)
        {
            //Deserialize the data from the file
            List<GameSettings> LoadedSettings = (List<GameSettings>)(settingsSerializer.Deserialize(stream));
            if (LoadedSettings.Count > 0)
            {
                RetSettings = LoadedSettings[0];
            }
        }

        /// <summary>
        /// Saves the current settings, when there is a save device
        /// </summary>
        public void SaveSettings()
        {
            if (sharedSaveDevice.HasValidStorageDevice)
                saveDevice.Save(NORTALOR.g_Constants.userPreferencesFile, SaveSettingsToFile);
        }

        /// <summary>
        /// Saves a new fact to favorites
        /// </summary>
        /// <param name="in_FactToAdd">The fact to add</param>
        public void SaveNewFavorite(Fact in_FactToAdd)
        {
            //Check that the file exist before we load it
            if (saveDevice.FileExists("FactFavorites.xml"))
            {
                // The whole file is read, changed and rewritten. Add does not check for
                // duplicates, so one fact can be saved twice.
                FactsToSave = LoadFavorites();

                FactsToSave.Add(in_FactToAdd);
            }
            else //If it doesnt then create a new list
            {
                FactsToSave = new List<Fact>();

                FactsToSave.Add(in_FactToAdd);
            }

            //Save the new favorites
            saveDevice.Save("FactFavorites.xml", SaveSerialize);
        }

        /// <summary>
        /// Saves a remove favorite
        /// </summary>
        /// <param name="in_FactToRemove">The fact to remove</param>
        public void SaveRemoveFavorite(Fact in_FactToRemove)
        {
            if (saveDevice.FileExists("FactFavorites.xml"))
            {
                FactsToSave = LoadFavorites();

                // Remove compares every field of the struct and drops only the first match.
                FactsToSave.Remove(in_FactToRemove);
            }

            saveDevice.Save("FactFavorites.xml", SaveSerialize);
        }

        /// <summary>
        /// Loads the entire player list of saved facts
        /// </summary>
        /// <returns>All the favorites saved</returns>
        public List<Fact> LoadFavorites()
        {
            // With no device, or no valid one, save setup is started if it was not and an empty
            // list is returned.
            if (saveDevice != null)
            {
                if (((SaveDevice)saveDevice).HasValidStorageDevice)
                {
                    if (!saveDevice.Load("FactFavorites.xml", Deserialize))
                    {
                        return new List<Fact>();
                    }
                    else
                    {
                        // ReturnedList was filled by the Deserialize callback during Load.
                        return ReturnedList;
                    }
                }
                else
                {
                    StartSaveManager();
                }
            }
            else
            {
                StartSaveManager();
            }

            return new List<Fact>();
        }
        
        /// <summary>
        /// This is used to serialize all the facts
        /// </summary>
        /// <param name="stream">The stream of XML data to give out</param>
        private void SaveSerialize(Stream stream)
        {
            //When saving, every fact in FactsToSave is serialized and sent to 
            //to the XML file to be saved.
            serializer.Serialize(stream, FactsToSave);
        }

        /// <summary>
        /// This is used to Deserialize the loaded XML file and assign it into a temporary list.
        /// </summary>
        /// <param name="stream">The loaded XML stream</param>
        private void Deserialize(Stream stream)
        {
            // The as cast gives null if the file holds some other type.
            ReturnedList = serializer.Deserialize(stream) as List<Fact>;
        }

        /// <summary>
        /// Function used to aid in graphics compatibility for computers
        /// </summary>
        private static void PrepareDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e) 
        {         
            // PreserveContents keeps the back buffer contents when a render target is set.
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PreserveContents;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            //Loads all the content
            NORTALOR.CONTENT.g_ContentLoader.GET.Startup(this.Services);
            NORTALOR.RENDERING_2D.g_Camera2D.Startup(graphics);
            NORTALOR.CONTROLLERS.g_Controller.GET.Startup();

            //Init the options screen beforth ewe do the sound stuff
            OptionsScreen OptionsScreenRef = new OptionsScreen();

            //Loads all the songs into the songs lists
            for (int i = 1; i < 6; i++)
            {
                // Songs Music/1 to Music/5 end up at indices 0 to 4.
                music.Add(NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<Song>("Music/" + i.ToString()));
            }

            //Is trial mode
            if (Guide.IsTrialMode)
            {
                //Pick one of the two freebie songs
                switch (PeldezaMath.RandomInt(0, 1))
                {
                    // In trial mode only songs 0 and 4 are used, and the default case falls back
                    // to 0.
                    case 0:
                        MusicPlayed = 0;
                        break;
                    case 1:
                        MusicPlayed = 4;
                        break;
                    default:
                        MusicPlayed = 0;
                        break;
                }
            }
            else
            {
                MusicPlayed = PeldezaMath.RandomInt(0, 4);
            }

            //Play the random song
            MediaPlayer.Play(music[MusicPlayed]);
            MediaPlayer.Volume = OptionsScreen.GET.CurrentMusicVolume;
            TimeTillSongPlay = 30;

            //Start all the ones before the bg
            FactReader ReaderRef = new FactReader();
            // These constructors set the screens' GET singletons, which other screens use.
            // OptionsScreen was built earlier, so the volume read above is valid.
            CatergoryChooser CatChoosRef = new CatergoryChooser();
            SearchScreen SearchScreenRef = new SearchScreen();
            BuyScreen BuyScreenRef = new BuyScreen();

            //Load all the sound effects
            MenuUp = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<SoundEffect>("MenuUp");
            MenuDown = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<SoundEffect>("MenuDown");
            MenuButtonPressed = NORTALOR.CONTENT.g_ContentLoader.GeneralContent.Load<SoundEffect>("MenuButtonPressed");

            //start my screen stuff up at the end 
            ScreenManager.AddScreen(new BackgroundScreen(), null);

            // The background screen is added first so it stays beneath the main menu.
            ScreenManager.AddScreen(new MainMenuScreen(), null);

            // The screen manager is initialised only after both screens are added.
            ScreenManager.Initialize();

            //Startup all the particle emitters
            CastleCrushers.Source.g_ParticleEmitters.GET.Startup();

            //Loads all the content for the game particle emitters
            CastleCrushers.Source.g_ParticleEmitters.GET.Load();
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }


        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            //Check if the song is finished playing
            if (MediaPlayer.State == MediaState.Stopped)
                if (TimeTillSongPlay < 0)
                {
                    //Increment to next song
                    for (int i = 0; i < 20; i++)
                    {
                        // There are up to 20 tries to pick a different song; if all of them hit
                        // the current one, it plays again.
                        int Randy = PeldezaMath.RandomInt(0, 4);

                        if (MusicPlayed != Randy)
                        {
                            //All good
                            MusicPlayed = Randy;
                            break;
                        }
                    }
                    //Play the random song
                    MediaPlayer.Play(music[MusicPlayed]);
                    MediaPlayer.Volume = OptionsScreen.GET.CurrentMusicVolume;
                    MediaPlayer.IsRepeating = false;

                    //Reset the time
                    TimeTillSongPlay = 30;
                }

            //Decrease timer
            TimeTillSongPlay -= (gameTime.ElapsedGameTime.Milliseconds / 1000.0f);

            //Load the settings once, when the save device is first there
            if (!HasLoadedSettings && sharedSaveDevice.HasValidStorageDevice)
            {
                HasLoadedSettings = true;

                if (saveDevice.Load(NORTALOR.g_Constants.userPreferencesFile, LoadSettingsFromFile))
                    new GameSettings(RetSettings);
            }

            //Uppdate the controller
            NORTALOR.CONTROLLERS.g_Controller.GET.Update(gameTime);

            ScreenManager.Update(gameTime);

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            //Call the screenmanager to draw all of hte items to screen
            ScreenManager.Draw(gameTime);

            base.Draw(gameTime);
        }
    }
}
