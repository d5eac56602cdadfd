#region Using Stuff

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GameStateManagement;
using System.Xml.Serialization;
using EasyStorage;
using Microsoft.Xna.Framework.Audio;
using NORTALOR.CONTROLLERS;

#endregion

namespace FactGame2
{
    /// <summary>
    /// Struct that is the basis of p much the whole game
    /// Stores all the relavient information
    /// </summary>
    public struct Fact
    {
        /// <summary>
        /// These are public fields so that XmlSerializer can write and read them in the favourites
        /// file.
        /// </summary>
        public int Rating;
        public int FactNumber;
        public string FactInfo;
        public FactCatergory FactType;
        public string WrappedFact;
        public int WrappedLineCount;
        //Public constructor
        public Fact(int in_Rating, string in_FactInfo, FactCatergory in_FactType)
        {
            Rating = in_Rating;
            FactInfo = in_FactInfo;
            FactType = in_FactType;
            // FactNumber is always 0 after this constructor.
            FactNumber = 0; 

            // The text is wrapped once, at a width of 850, when the fact is built. The out
            // argument also assigns WrappedLineCount, which the struct constructor must do before
            // it returns.
            WrappedFact = NORTALOR.OUTPUT.FactLoader.GET.WrapText(in_FactInfo, 850, out WrappedLineCount);
        }
    }
}
