/*
 * Creates the game's two content managers, both rooted at the Content folder. It loads fourteen
 * sprite fonts and a white dot texture into the general manager and works out a size ratio for
 * each font. Startup must run once, with the game's service provider, before GameFont,
 * GameFontSizes or WhiteDot are read, because until then those fields are null. The instance is
 * reached through GET, while the two managers are static fields that other code loads and unloads
 * through.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.OUTPUT;

namespace NORTALOR.CONTENT {
    public class g_ContentLoader {
        #region Singleton Initialisation

        private g_ContentLoader() {
        }

        public static readonly g_ContentLoader GET = new g_ContentLoader();

        #endregion

        #region Public Static Variables

        public static ContentManager DebugContent;
        public static ContentManager GeneralContent;

        public List<SpriteFont> GameFonts;
        public List<Vector2> GameFontSizes;
        public Texture2D WhiteDot;

        #endregion

        /// <summary>
        /// Reading this before Startup throws because GameFonts is still null, and a CurrentFont
        /// outside 0–13 throws ArgumentOutOfRangeException.
        /// </summary>
        public SpriteFont GameFont {
            get { return (GameFonts[CurrentFont]); }
        }

        #region Public Variables

        /// <summary>
        /// Index 11 is the fourth Normal font. The loops in Startup fill 0–5 with Cursive1–6, 6–7
        /// with FirstLetterCaps1–2, 8–11 with Normal1–4 and 12–13 with TypeWriter1–2.
        /// </summary>
        public int CurrentFont = 11;

        #endregion

        #region Public Methods

        public void Startup(System.IServiceProvider in_MyServiceProvider)
        {
            GeneralContent = new ContentManager(in_MyServiceProvider) {
                                                                      RootDirectory = "Content"
                                                                      };
            DebugContent = new ContentManager(in_MyServiceProvider) {
                                                                     RootDirectory = "Content"
                                                                     };

            //Load Fonts in
            GameFonts = new List<SpriteFont>();
            for (var A = 0; A < (6); A++) {
                GameFonts.Add(GeneralContent.Load<SpriteFont>("Fonts//Cursive" + ((A + 1).ToString())));
                System.Console.WriteLine("Fonts//Cursive " + ((A + 1).ToString()));
            }
            for (var A = 0; A < (2); A++) {
                GameFonts.Add(GeneralContent.Load<SpriteFont>("Fonts//FirstLetterCaps" + ((A + 1).ToString())));
                System.Console.WriteLine("Fonts//FirstLetterCaps " + ((A + 6).ToString()));
            }
            for (var A = 0; A < (4); A++) {
                GameFonts.Add(GeneralContent.Load<SpriteFont>("Fonts//Normal" + ((A + 1).ToString())));
                System.Console.WriteLine("Fonts//Normal " + ((A + 9).ToString()));
            }
            for (var A = 0; A < (2); A++) {
                GameFonts.Add(GeneralContent.Load<SpriteFont>("Fonts//TypeWriter" + ((A + 1).ToString())));
                System.Console.WriteLine("Fonts//TypeWriter " + ((A + 12).ToString()));
            }

            //Work Out UberSizes of Fonts
            GameFontSizes = new List<Vector2>();
            var TestString = "iiiiiiaaaaaaeeeeeeiiioooooouuuuujklghijklmnopqrstuvwxyzabcdefghijklmnopqrstuvwabcdefghijklmnopqrstss123-      ,'......";
            for (var A = 0; A < GameFonts.Count; A++)
            {
                var fontSize = GameFonts[A].MeasureString(TestString);

                fontSize.Y = fontSize.Y * 15;

                var baseFontSize = GameFonts[0].MeasureString(TestString);
                    
                baseFontSize.Y = baseFontSize.Y * 15;
                // Each entry is font 0's measured size divided by this font's, component by
                // component. Entry 0 is therefore (1, 1), and a font measuring half as wide as
                // font 0 gets an X of 2.
                GameFontSizes.Add(baseFontSize / fontSize);
            }

            WhiteDot = GeneralContent.Load<Texture2D>("Common//WhiteDot");

            Log.Write("Content Loader has been started");
        }

        #endregion
    }
}
