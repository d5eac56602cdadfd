/*
 * Gives each mouse button, pad input, analogue input and editor command a fixed integer, so input
 * state can be stored and looked up per value. Each enum ends with a MAX entry equal to its entry
 * count. Button and SmoothButton list the stick directions in different orders, so their numbers
 * do not line up and one cannot be cast to the other.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using FactGame2;
using NORTALOR.OUTPUT;
using GameStateManagement;
using EasyStorage;

namespace NORTALOR.CONTROLLERS
{
    /*
     * All the different types of buttons that can be identified, they are mapped as short connections of
     * and enum connecting a p or m button to an interger in logic.
     **/
    #region button enums
    public enum MouseButton
    {
        LEFTMOUSE = 0,
        MIDDLEMOUSE = 1,
        RIGHTMOUSE = 2,
        XBUTON1 = 3,
        XBUTTON2 = 4,

        /// <summary>
        /// Equals the five mouse entries above, usable as an array length or loop bound.
        /// </summary>
        MAX_MOUSEBUTTONS  = 5
    };

    public enum Button
    {
        A = 0,
        B = 1,
        X = 2,
        Y = 3,
        LB = 4,
        RB = 5,
        LT = 6,
        RT = 7,
        DUP = 8,
        DLEFT = 9,
        DDOWN = 10,
        DRIGHT = 11,
        START = 12,
        BACK = 13,
        LTCLICK = 14,
        RTCLICK = 15,
        /// <summary>
        /// The left stick runs up, left, down, right here, while SmoothButton uses up, right, down,
        /// left.
        /// </summary>
        LTUP = 16,
        LTLEFT = 17,
        LTDOWN = 18,
        LTRIGHT = 19,
        RTUP = 20,
        RTLEFT = 21,
        RTDOWN = 22,
        RTRIGHT = 23,
        
        /// <summary>
        /// Equals the twenty-four entries above it.
        /// </summary>
        MAX_BUTTONS = 24,
    }

    /// <summary>
    /// Has no D-pad, Start or Back entries, so it covers only the sixteen buttons, triggers and
    /// stick directions.
    /// </summary>
    public enum SmoothButton
    {
        A_Button        = 0,
        B_Button        = 1,
        X_Button        = 2,
        Y_Button        = 3,
        Left_Bumper     = 4,
        Right_Bumper    = 5,
        Left_Trigger    = 6,
        Right_Trigger   = 7,
        Left_Stick_Up   = 8,
        Left_Stick_Right= 9,
        Left_Stick_Down = 10,
        Left_Stick_Left = 11,
        Right_Stick_Up  = 12,
        Right_Stick_Right=13,
        Right_Stick_Down=14,
        Right_Stick_Left=15,

        MAX             =16
    }

    /*
     * You can add as many buttons as you like.
     **/
    public enum ControlButton
    {
        UNDO = 0,
        REDO = 1,
        EDITORMODE = 2,
        CREATE = 3,
        EDIT = 4,
        PAUSE = 5,
        SLOW = 6,
        CANCEL = 7,
        ACCEPT = 8,
        /// <summary>
        /// Press, hold and release of the accept input each get their own value.
        /// </summary>
        ACCEPTHELD = 9,
        ACCEPTRELEASED = 10,
        GRABRUNNING = 11,
        GRABRUNNINGHELD = 12,
        GRIDTOGGLE = 13,
        STATICTOGGLE = 14,
        ROTATIONRESET = 15,
        DELETE = 16,
        ZOOMIN = 17,
        ZOOMOUT = 18,

        MAX_TYPES = 19
    };
    #endregion
}
