/*
 * Runs a small XNA game where one state value picks what each frame updates and draws. Update
 * polls the mouse; in Play, holding the left button over either 80x80 corner button shifts the
 * tank's x position by 15 pixels per frame. Draw clears to white and then draws that state's
 * sprites, with the tank at the shared Tank_Xspace. The hit tests use the same rectangles Draw
 * uses for the buttons.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace Pazinga
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Pazinga : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        GameState gameState; //start, menu, play, end
        MouseState Click;
        float Tank_Xspace;

        Texture2D PazingaText;
        Texture2D TierBackground;
        Texture2D Tank;
        Texture2D MovementButtonTexture;

        public Pazinga()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // 333333 ticks of 100 ns each is about 33.3 ms, so Update runs about 30 times a second
            // and movement is about 450 pixels a second.
            TargetElapsedTime = TimeSpan.FromTicks(333333);
        }

        protected override void Initialize()
        {

            // Update and Draw never change gameState, so the game stays in Play from here on.
            gameState = GameState.Play;
            Click = Mouse.GetState();
            
            Tank_Xspace = 200;

            base.Initialize();

        }

        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            PazingaText = Content.Load<Texture2D>("Pazinga");
            Tank = Content.Load<Texture2D>("Tank");
            MovementButtonTexture = Content.Load<Texture2D>("MovementButton");
            TierBackground = Content.Load<Texture2D>("Tier");

            
        }

        protected override void UnloadContent()
        {
        }

        protected override void Update(GameTime gameTime)
        {
            // Reads the button's current state, not a fresh press, so holding it down keeps moving
            // the tank every frame.
            Click = Mouse.GetState();
            
            switch (gameState)
            {
                case GameState.Menu:

                    break;

                case GameState.Play:

                    if (Click.LeftButton == ButtonState.Pressed && IsMouseOnRightButton(Click))
                    {
                        // Steps right only if the result stays at or below 680: 200 becomes 215,
                        // but 680 stays at 680 because 695 is past the limit.
                        Tank_Xspace = Tank_Xspace + 15 > 680 ? Tank_Xspace : Tank_Xspace + 15;
                    }
                    if (Click.LeftButton == ButtonState.Pressed && IsMouseOnLeftButton(Click))
                    {
                        Tank_Xspace = Tank_Xspace + 15 < 100 ? Tank_Xspace : Tank_Xspace - 15;
                    }

                    break;
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.White);

            spriteBatch.Begin();

            switch (gameState)
            {
                case GameState.Start:

                    // Stretches the title texture over an 800x480 area.
                    spriteBatch.Draw(PazingaText, new Rectangle(0, 0, 800, 480), Color.Red);

                    break;

                case GameState.Loading:
                    spriteBatch.Draw(PazingaText, Vector2.Zero, Color.CornflowerBlue);

                    break;

                case GameState.Play:
                    spriteBatch.Draw(TierBackground, Vector2.Zero, Color.White);
                    // Draws the tank as a 50x50 sprite at y 400, the same band as the buttons.
                    spriteBatch.Draw(this.Tank, new Rectangle((int)Tank_Xspace, 400, 50, 50), Color.White);

                    spriteBatch.Draw(MovementButtonTexture, new Rectangle(720, 400, 80, 80), Color.White);
                    // Same texture as the right button, mirrored and placed at the left edge.
                    spriteBatch.Draw(MovementButtonTexture, new Rectangle(0, 400, 80, 80), null, Color.White,0,Vector2.Zero,SpriteEffects.FlipHorizontally,0);
                    break;

                case GameState.GameOver:


                    break;

            }



            spriteBatch.End();
            base.Draw(gameTime);
        }

        private bool IsMouseOnRightButton(MouseState mouseState)
        {
            int x = mouseState.X;
            int y = mouseState.Y;
            // Strict comparisons leave out the edges, so a click at x 720 or y 400 misses.
            if (y > 400 && y < (400 + 80) && x > 800-80 && x < 800) return true;
            else return false;
        }
        private bool IsMouseOnLeftButton(MouseState mouseState)
        {
            int x = mouseState.X;
            int y = mouseState.Y;
            if (y > 400 && y < (400 + 80) && x > 0 && x < 80) return true;
            else return false;
        }
    }

    public enum GameState
    {
        Start,
        Menu,
        Play,
        GameOver,
        Loading
    }
}
