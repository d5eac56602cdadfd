/*
 * Each named Profiler adds itself to a static list. Start and Stop pairs around a section of code
 * add up seconds and a count of samples. ProfilerComponent sums game time and, every 5 seconds,
 * calls Print on every profiler. Print turns the totals into average milliseconds per sample and
 * stores the result in the matching field of ProfilerComponent.Instance for five recognised names,
 * then resets the totals. For those names, Instance must exist before Print runs.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Xna.Framework;

namespace NORTALOR.PROFILING
{
    public class Profiler
    {
        private double elapsedTime;

        public float FramesOfData;

        private readonly string name;

        public Stopwatch stopwatch;

        public static List<Profiler> AllProfilers = new List<Profiler>();
        public Profiler(string name)
        {
            this.name = name;
            // Profilers are never removed from this list, so each one is printed every 5 seconds
            // for as long as the program runs.
            AllProfilers.Add(this);
        }

        public void Start()
        {
            // Each Start creates a new stopwatch, so Stop measures from the latest Start only.
            // Calling Stop before any Start finds no stopwatch.
            stopwatch = Stopwatch.StartNew();
        }

        public void Stop()
        {
            // Time keeps accumulating across frames until Print clears it.
            elapsedTime += stopwatch.Elapsed.TotalSeconds;
            FramesOfData++;
        }

        public void Print(double totalTime)
        {
            switch (name)
            {
                case "Whole Game":
                    // For example, 0.08 s over 5 samples gives 1000 * 0.08 / 5 = 16 ms. With no
                    // samples, the division is 0 / 0 and stores NaN.
                    ProfilerComponent.Instance.TotalFrameMS = (float)((1000 * elapsedTime) / FramesOfData);
                    break;

                case "Draw World Objects":
                    ProfilerComponent.Instance.TotalObjectDrawMS = (float)((1000 * elapsedTime) / FramesOfData);
                    break;

                case "Update Game Physics":
                    ProfilerComponent.Instance.TotalPhysicsMS = (float)((1000 * elapsedTime) / FramesOfData);
                    break;

                case "Draw Particles":
                    ProfilerComponent.Instance.TotalParticleDrawMS = (float)((1000 * elapsedTime) / FramesOfData);
                    break;

                case "Update Particles":
                    ProfilerComponent.Instance.TotalParticleUpdateMS = (float)((1000 * elapsedTime) / FramesOfData);
                    break;
            }

            // The totals are cleared for every profiler, including names the switch does not
            // recognise.
            elapsedTime = 0;
            FramesOfData = 0;
        }
    }

    public class ProfilerComponent : GameComponent
    {
        private double totalTime;

        public static ProfilerComponent Instance;

        public float TotalFrameMS = 0;
        public float TotalPhysicsMS = 0;
        public float TotalObjectDrawMS = 0;
        public float TotalParticleDrawMS = 0;
        public float TotalParticleUpdateMS = 0;



        public ProfilerComponent(Game game)
            : base(game)
        {
            Instance = this;
        }

        public override void Update(GameTime gameTime)
        {
            totalTime += gameTime.ElapsedGameTime.TotalSeconds;

            // The report runs once at least 5 seconds of game time have built up. The counter then
            // restarts at 0, and any time past 5 seconds is not carried over.
            if (totalTime >= 5)
            {
                foreach (Profiler p in Profiler.AllProfilers)
                {
                    p.Print(totalTime);
                }

                totalTime = 0;
            }
        }
    }
}
