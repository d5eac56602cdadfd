namespace GameStateManagement
{
    /// <summary>
    /// Describes the screen transition state.
    /// </summary>
    public enum ScreenState
    {
        /// <summary>
        /// Values are in lifecycle order: TransitionOn, Active, TransitionOff, then Hidden.
        /// </summary>
        TransitionOn = 0,
        Active = 1,
        TransitionOff = 2,
        Hidden = 3,
    }

    enum ValveState
    {
        Open = 0,
        Closed = 1,
        Opening = 2,
        Closing = 3,
    }
}
