/*
 * Callbacks run after a delay in game seconds, either once or repeatedly. A static Update, which
 * must be called each frame, advances every active timer and fires any that are due. The
 * CreateTimer overloads differ only in the shape of the callback, which is recorded in tickEvent
 * so Update knows which delegate to call. Timer objects come from a static pool: expired ones move
 * from activeTimers to expiredTimers, and GetTimer reuses them after resetting all their state. A
 * caller that keeps a Timer after it expires may therefore see it reused for another callback.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace NORTALOR
{
    /// <summary>
    /// A tool to allow for some way of performing timed actions. Since there is a decent amount of cost to
    /// allocate and collect new objects, this also uses a reclaiming system to be friendlier to the GC.
    /// </summary>
    public class Timer
    {
        #region Public Properties

        public float TickLength { get; private set; }
        public float CurrentTime { get; private set; }
        public bool Repeats { get; private set; }

        #endregion

        #region Timer private properties

        private enum TickEvent
        {
            Tick,
            TickWithData,
            TickWithTimer,
            TickWithTimerAndData
        }

        /// <summary>
        /// Selects which of the four delegate fields Update calls. Only the delegate matching this
        /// value is set.
        /// </summary>
        private TickEvent tickEvent;

        // Actions to run on completion.
        private Action tick;
        private Action<object> tickWithData;
        private Action<Timer> tickWithTimer;
        private Action<Timer, object> tickWithTimerAndData;

        private object tickData;

        /// <summary>
        /// Once set, the timer no longer fires, and the next Update moves it into the pool.
        /// </summary>
        private bool expired;

        #endregion

        #region Timer construction

        private Timer() { }

        /// <summary>
        /// Stops the timer without firing it. Update returns it to the pool on its next pass, even
        /// if the call comes from inside its own callback.
        /// </summary>
        public void Invalidate()
        {
            expired = true;
        }

        public static Timer CreateTimer(float tickLength, Action tickAction)
        {
            return CreateTimer(tickLength, tickAction, false);
        }

        public static Timer CreateTimer(float tickLength, Action tickAction, bool repeats)
        {
            // The null check runs before GetTimer, so a bad call does not take a timer from the
            // pool and leave it in the active list.
            if (tickAction == null)
                throw new ArgumentNullException("tickAction");

            var timer = GetTimer(tickLength, repeats, null);
            timer.tick = tickAction;
            timer.tickEvent = TickEvent.Tick;
            return timer;
        }

        public static Timer CreateTimer(float tickLength, Action<Timer> tickAction)
        {
            return CreateTimer(tickLength, tickAction, false);
        }

        public static Timer CreateTimer(float tickLength, Action<Timer> tickAction, bool repeats)
        {
            if (tickAction == null)
                throw new ArgumentNullException("tickAction");

            var timer = GetTimer(tickLength, repeats, null);
            timer.tickWithTimer = tickAction;
            timer.tickEvent = TickEvent.TickWithTimer;
            return timer;
        }

        public static Timer CreateTimer(float tickLength, Action<object> tickAction, object timerData)
        {
            return CreateTimer(tickLength, tickAction, timerData, false);
        }

        public static Timer CreateTimer(float tickLength, Action<object> tickAction, object timerData, bool repeats)
        {
            if (tickAction == null)
                throw new ArgumentNullException("tickAction");

            var timer = GetTimer(tickLength, repeats, timerData);
            timer.tickWithData = tickAction;
            timer.tickEvent = TickEvent.TickWithData;
            return timer;
        }

        public static Timer CreateTimer(float tickLength, Action<Timer, object> tickAction, object timerData)
        {
            return CreateTimer(tickLength, tickAction, timerData, false);
        }

        public static Timer CreateTimer(float tickLength, Action<Timer, object> tickAction, object timerData, bool repeats)
        {
            if (tickAction == null)
                throw new ArgumentNullException("tickAction");

            var timer = GetTimer(tickLength, repeats, timerData);
            timer.tickWithTimerAndData = tickAction;
            timer.tickEvent = TickEvent.TickWithTimerAndData;
            return timer;
        }

        #endregion

        #region Timer Updating

        public static void Update(GameTime gameTime)
        {
            // The loop runs over a copy, so callbacks that create timers (adding to activeTimers)
            // do not disturb it. New timers start counting on the next Update.
            tempTimers.Clear();
            tempTimers.AddRange(activeTimers);

            foreach (var timer in tempTimers)
            {
                if (!timer.expired)
                {
                    timer.CurrentTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                    if (timer.CurrentTime >= timer.TickLength)
                    {
                        switch (timer.tickEvent)
                        {
                            case TickEvent.Tick:
                                timer.tick();
                                break;
                            case TickEvent.TickWithData:
                                timer.tickWithData(timer.tickData);
                                break;
                            case TickEvent.TickWithTimer:
                                timer.tickWithTimer(timer);
                                break;
                            case TickEvent.TickWithTimerAndData:
                                timer.tickWithTimerAndData(timer, timer.tickData);
                                break;
                        }

                        // TickLength is subtracted rather than the time being zeroed, so any
                        // leftover time carries over. For example, with a length of 1.0 and a time
                        // of 1.05, the timer fires and keeps 0.05. A repeating timer fires at most
                        // once per Update even if several lengths have passed, and a length of 0
                        // fires on the first Update.
                        timer.CurrentTime -= timer.TickLength;

                        if (!timer.Repeats)
                            timer.expired = true;
                    }
                }

                // This check also catches timers invalidated before or during this pass.
                if (timer.expired)
                {
                    activeTimers.Remove(timer);
                    expiredTimers.Add(timer);
                }
            }
        }

        #endregion

        #region Timer Reclamation System

        private static readonly List<Timer> expiredTimers = new List<Timer>();

        private static readonly List<Timer> activeTimers = new List<Timer>();

        private static readonly List<Timer> tempTimers = new List<Timer>();

        private static Timer GetTimer(float tickLength, bool repeats, object data)
        {
            Timer timer = null;

            if (expiredTimers.Count > 0)
            {
                // Taking from the end of the list avoids shifting the remaining elements.
                timer = expiredTimers[expiredTimers.Count - 1];
                expiredTimers.RemoveAt(expiredTimers.Count - 1);
            }

            if (timer == null)
                timer = new Timer();

            timer.TickLength = tickLength;
            timer.tickData = data;
            timer.Repeats = repeats;
            timer.CurrentTime = 0f;
            // Every delegate is cleared, so a reused timer neither holds nor calls a previous
            // owner's callback; the caller then sets the one it needs.
            timer.tick = null;
            timer.tickWithData = null;
            timer.tickWithTimer = null;
            timer.tickWithTimerAndData = null;
            timer.expired = false;

            // The timer is active from this point and starts counting on the next Update.
            activeTimers.Add(timer);

            return timer;
        }

        #endregion
    }
}
