using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;

namespace Pazinga.Tests
{
    /// <summary>
    /// One real Pazinga for all tests, since MonoGame allows one game a process. It runs frame by
    /// frame on the Xvfb display, and a press is made with the real pointer through xdotool.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public readonly Pazinga Game = new Pazinga();
        public readonly (GameState, float, int, int, int) Started;

        // RunOneFrame pumps no window events, and without them the game never sees a press.
        private readonly Delegate pumpEvents = (Delegate)typeof(Game).Assembly.GetType("Sdl")
            .GetField("PumpEvents", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);

        public GameFixture()
        {
            Game.RunOneFrame();
            Started = (State, TankX, Fighters.Count, Tank.LeftFireCount, Tank.RightFireCount);
        }

        public GameState State => Get<GameState>("gameState");
        public float TankX => Get<float>("Tank_Xspace");
        public Tank Tank => Get<Tank>("Tank_Obj");
        public List<Fighter> Fighters => Game.Fighters;
        public List<TankFire> TankFires => Get<List<TankFire>>("TankFires");
        public List<MissleFire> Missles => Get<List<MissleFire>>("Missles");

        /// <summary>Puts the game back to play with a full tank at 200 and nothing flying.</summary>
        public void Reset()
        {
            Release();
            Set("gameState", GameState.Play);
            Set("Tank_Xspace", 200f);
            Set("Tank_Obj", new Tank());
            Fighters.Clear();
            TankFires.Clear();
            Missles.Clear();
            Frame();
        }

        /// <summary>Runs frames, each started afresh so that it runs one Update.</summary>
        public void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                pumpEvents.DynamicInvoke();
                Game.ResetElapsedTime();
                Game.RunOneFrame();
            }
        }

        /// <summary>Presses the pointer at (x, y) of the game's 800x480 screen.</summary>
        public void Press(int x, int y)
        {
            Rectangle window = Game.Window.ClientBounds;
            Xdotool($"mousemove {window.X + x} {window.Y + y} mousedown 1");
        }

        public void Release() => Xdotool("mouseup 1");

        private static void Xdotool(string arguments) => Process.Start("xdotool", arguments).WaitForExit();

        private T Get<T>(string field) => (T)Field(field).GetValue(Game);

        private void Set(string field, object value) => Field(field).SetValue(Game, value);

        private static FieldInfo Field(string name) =>
            typeof(Pazinga).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);

        public void Dispose() => Game.Dispose();
    }
}
