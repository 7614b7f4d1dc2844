/*
 * Each test drives the fixture's one real game: it starts from Reset, then presses screen points,
 * runs frames or edits the game's lists and tank directly, and checks positions, counts and state.
 * xUnit makes a new GameTests for every test but shares one GameFixture, so the constructor's
 * Reset is what keeps fighters, shots, ammo and a held press from leaking between tests.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Pazinga.Tests
{
    public class GameTests : IClassFixture<GameFixture>
    {
        private readonly GameFixture game;

        public GameTests(GameFixture game)
        {
            this.game = game;
            game.Reset();
        }

        [Fact]
        public void StartsInPlayWithTheTankAt200ThreeFightersAndFiveShotsACannon()
        {
            // Started was read after the fixture's first frame and before any Reset, so it holds
            // the game's own opening values.
            Assert.Equal((GameState.Play, 200f, 3, 5, 5), game.Started);
        }

        [Fact]
        public void ArrowButtonsMoveTheTank15AFrameUntilItStops()
        {
            game.Press(760, 440);
            game.Frame();
            // 200 + 15 = 215 after one frame.
            Assert.Equal(215f, game.TankX);
            game.Frame(30);
            // Thirty more frames at 15 would reach 665, so 620 is where the tank stops on the
            // right.
            Assert.Equal(620f, game.TankX);

            game.Press(40, 440);
            game.Frame();
            // 620 - 15 = 605.
            Assert.Equal(605f, game.TankX);
            game.Frame(40);
            // Forty frames at 15 would reach 5, so 80 is the left stop.
            Assert.Equal(80f, game.TankX);
        }

        [Fact]
        public void EachFreshPressFiresOneShotFromItsCannon()
        {
            game.Press(760, 360);
            game.Frame(2);
            // Two frames under one held press still give a single shot.
            TankFire shot = Assert.Single(game.TankFires);
            Assert.Equal(new Vector2(282, 400), shot.Position);
            Assert.Equal((5, 4), (game.Tank.LeftFireCount, game.Tank.RightFireCount));

            // Releasing and running a frame makes the next press a fresh one.
            game.Release();
            game.Frame();
            game.Press(40, 360);
            game.Frame();
            Assert.Equal(205f, game.TankFires[1].X);
            Assert.Equal((4, 4), (game.Tank.LeftFireCount, game.Tank.RightFireCount));

            // With the left cannon emptied, a fresh press on its button adds no shot.
            game.Tank.LeftFireCount = 0;
            game.Release();
            game.Frame();
            game.Press(40, 360);
            game.Frame();
            Assert.Equal(2, game.TankFires.Count);

            // Moving the shot above the screen gets it removed on the next frame.
            shot.Y = -20;
            game.Frame();
            Assert.DoesNotContain(shot, game.TankFires);
        }

        [Fact]
        public void FightersFlyWrapAndDropMissilesOverTheTank()
        {
            var fighter = new Fighter(-15.5f, 80, 28) { X = 500 };
            game.Fighters.Add(fighter);
            game.Frame();
            // 500 - (-15.5) = 515.5, so each frame moves X by minus the first argument.
            Assert.Equal(515.5f, fighter.X);
            fighter.X = 890;
            game.Frame();
            // Past the right edge, X wraps to -200.
            Assert.Equal(-200f, fighter.X);

            // A fighter of speed 0 stays over the tank, and launches while it has missiles.
            game.Fighters.Clear();
            var over = new Fighter(0, 80, 28) { X = 210, MissleCount = 2 };
            game.Fighters.Add(over);
            game.Frame();
            MissleFire missile = Assert.Single(game.Missles);
            Assert.Equal(new Vector2(250, over.Y + 28 + 10), missile.Position);
            game.Frame(2);
            // Three frames launched both missiles, leaving the count at 0.
            Assert.Equal((0, 2), (over.MissleCount, game.Missles.Count));

            missile.X = 600;
            // Y 495 is below the 480-pixel screen.
            missile.Y = 495;
            game.Frame();
            Assert.DoesNotContain(missile, game.Missles);
        }

        [Fact]
        public void ShotDownsAFighterForThreeMoreShotsEachAndMissileHitsTheTank()
        {
            game.Fighters.Add(new Fighter(0, 80, 28) { X = 400, Y = 100 });
            game.TankFires.Add(new TankFire(new Vector2(420, 130)));
            game.Missles.Add(new MissleFire(new Vector2(220, 425)));
            game.Frame();
            Assert.Empty(game.Fighters);
            Assert.Empty(game.TankFires);
            Assert.Empty(game.Missles);
            // 5 + 3 = 8 per cannon.
            Assert.Equal((8, 8), (game.Tank.LeftFireCount, game.Tank.RightFireCount));
        }

        [Fact]
        public void GameIsOverWhenBothCannonsAreEmptyAndNoShotFlies()
        {
            game.Tank.LeftFireCount = 0;
            game.Tank.RightFireCount = 0;
            game.TankFires.Add(new TankFire(new Vector2(300, 400)));
            game.Frame();
            // A shot still flying keeps play going, even with both cannons empty.
            Assert.Equal(GameState.Play, game.State);

            game.TankFires.Clear();
            game.Frame();
            Assert.Equal(GameState.GameOver, game.State);

            game.Tank.AddAmmo(3);
            game.Press(760, 360);
            game.Frame();
            game.Press(760, 440);
            game.Frame();
            // In GameOver neither button moves the tank nor fires, even with ammo restored.
            Assert.Equal((GameState.GameOver, 200f), (game.State, game.TankX));
            Assert.Empty(game.TankFires);
        }

        [Fact]
        public void FighterRules()
        {
            // Left of 0 a fighter's missiles are held at 1.
            var left = new Fighter(-5.5f, 80, 28);
            left.update();
            Assert.Equal(1, left.MissleCount);

            // A fighter met by two shots at once takes one of them, and gives its shots once.
            game.Fighters.Add(new Fighter(0, 80, 28) { X = 400, Y = 100 });
            game.TankFires.Add(new TankFire(new Vector2(420, 130)));
            game.TankFires.Add(new TankFire(new Vector2(430, 130)));
            game.Frame();
            Assert.Empty(game.Fighters);
            Assert.Single(game.TankFires);
            // 5 + 3 = 8 shows the fighter paid out only once.
            Assert.Equal(8, game.Tank.RightFireCount);
        }
    }
}
