using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Pazinga
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Pazinga : Microsoft.Xna.Framework.Game
    {
        #region Private Members
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        private GameState gameState;
        private MouseState Click, PrevState;

        private SoundEffect FighterFireSound, TankFireSound, ExplodeSound;
        public List<Fighter> Fighters;
        private List<MissleFire> Missles;
        private List<TankFire> TankFires;
        private Tank Tank_Obj;

        private Texture2D PazingaText, TankFireTexture, TierBackground, Texture_Tank, MovementButtonTexture, FireButton, F1_Fighter, MissleTexture;
        private float Tank_Xspace;

        private SpriteFont SmallFont, BigFont;
        

        #endregion

       

        public Rectangle TankRec
        {
            // This is the missile hit box, 80 by 30 pixels, at the same X and Y 440 where the tank
            // sprite is drawn.
            get { return new Rectangle((int)Tank_Xspace, 440, 80, 30); }
        }

        public Pazinga()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            Fighters = new List<Fighter>();

            // All three have negative speeds, so they start off-screen left and fly right at 15.5,
            // 5.5 and 10.5 pixels per frame.
            Fighters.Add(new Fighter(-15.5f, 80, 28));
            Fighters.Add(new Fighter(-5.5f, 80, 28));
            Fighters.Add(new Fighter(-10.5f, 80, 28));

            Missles = new List<MissleFire>();
            TankFires = new List<TankFire>();
            // 333333 ticks of 100 ns is about 33.3 ms, which fixes the game at 30 updates per
            // second, and every per-frame speed assumes this.
            TargetElapsedTime = TimeSpan.FromTicks(333333);
            Tank_Obj = new Tank();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// Here is the initialization phrase for the game
        /// </summary>
        protected override void Initialize()
        {
            // Start, Menu and Loading are skipped, so play begins at once.
            gameState = GameState.Play;
            Click = Mouse.GetState();
            // Seeding the previous state stops a touch held at launch from counting as a fresh
            // tap.
            PrevState = Click;
            Tank_Xspace= 200;
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            ExplodeSound = Content.Load<SoundEffect>("Explode");
            TankFireSound = Content.Load<SoundEffect>("TankFire");
            FighterFireSound = Content.Load<SoundEffect>("FighterFire");
            spriteBatch = new SpriteBatch(GraphicsDevice);
            FireButton = Content.Load<Texture2D>("FireButton");
            BigFont = Content.Load<SpriteFont>("HeaderFont");
            PazingaText = Content.Load<Texture2D>("Pazinga");
            TankFireTexture = Content.Load<Texture2D>("Missels\\T1");
            MissleTexture = Content.Load<Texture2D>(@"Missels\M1");
            Texture_Tank = Content.Load<Texture2D>("Tank");
            F1_Fighter = Content.Load<Texture2D>(@"AirFighters\A6");
            MovementButtonTexture = Content.Load<Texture2D>("MovementButton");
            TierBackground = Content.Load<Texture2D>("Tier");


            SmallFont = Content.Load<SpriteFont>("SmallFont");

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
            // Shots still in flight must be waited for, because a hit from a last shot refills
            // ammo. Once GameOver is set, nothing here sets it back and input is no longer acted
            // on.
            if (Tank_Obj.RemainAmmo == 0 && TankFires.Count == 0)
            {
                gameState = GameState.GameOver;
                
            }
            // On the phone the primary touch is read through the mouse state.
            Click = Mouse.GetState();
            switch (gameState)
            {
                case GameState.Menu:
                    break;

                case GameState.Play:

                    //Check if right button (Move Tank Right) has been pressed
                    if (Click.LeftButton == ButtonState.Pressed && IsMouseOnRightButton(Click))
                    {
                        // The tank stops at 620, since from 200 in steps of 15 the next step would
                        // reach 635. The right edge of its 80-pixel hit box then stays at 700,
                        // short of the buttons at 720.
                        Tank_Xspace = Tank_Xspace + 15 > 630 ? Tank_Xspace : Tank_Xspace + 15;
                    }

                    //Check if left button (Move Tank Left) has been pressed
                    if (Click.LeftButton == ButtonState.Pressed && IsMouseOnLeftButton(Click))
                    {
                        Tank_Xspace = Tank_Xspace + 15 < 100 ? Tank_Xspace : Tank_Xspace - 15;
                    }

                    //Check if right fire button (Fire Right Weapon) has been pressed
                    if (Click.LeftButton == ButtonState.Pressed && IsMouseOnRightFireButton(Click) && PrevState.LeftButton == ButtonState.Released)
                    {
                        // Firing needs a fresh press with the previous state released, so holding
                        // gives one shot, while movement repeats every frame the button is held.
                        FireRightTankWeapon();
                    }

                    //Check if left fire button (Fire Left Weapon) has been pressed
                    if (Click.LeftButton == ButtonState.Pressed && IsMouseOnLeftFireButton(Click) && PrevState.LeftButton == ButtonState.Released)
                    {
                        FireLeftTankWeapon();
                    }


                    //Update the fighters and their position
                    foreach (Fighter f in Fighters)
                    {
                        // Fighters only move here, and they are wrapped around in Draw.
                        f.update();
                    }

                    //Update the fire position (since its on the moving direction)
                    foreach (TankFire h in TankFires)
                    {
                        if (h.Y > -30)
                        {
                            h.Update();
                        }
                    }

                    //Check if the fighter too close to the tank weapon and let the fighter use weapon
                    FighterCloseToTankAndFire();


                    //Remove the tank fires that left the screen
                    for (int i = 0; i < this.TankFires.Count; ++i)
                    {
                        TankFire h = this.TankFires[i];

                        if (h.Y < -30)
                        {
                            this.TankFires.Remove(h);
                        }
                    }


                    //Update missle position
                    foreach (MissleFire h in Missles)
                    {
                        h.Update();
                    }

                    //Remove the missles that left the screen
                    for (int i = 0; i < this.Missles.Count; ++i)
                    {
                        MissleFire h = this.Missles[i];

                        if (h.Y > 500)
                        {
                            this.Missles.Remove(h);
                        }
                    }

                    // This runs after every move, so hits are tested at this frame's positions.
                    CheckCollisions();
                    break;



            }
            PrevState = Click;
            base.Update(gameTime);
        }

        //Helper method to check if the mouse is on the right move button
        //returns true or false
        private bool IsMouseOnRightButton(MouseState mouseState)
        {
            // The bounds match the button drawn at 720,400 with size 80, and the strict
            // comparisons exclude its edges.
            int x = mouseState.X;
            int y = mouseState.Y;
            if (y > 400 && y < 480 && x > 720 && x < 800)
                return true;
            return false;
        }

        //Helper method to check if the mouse is on the left move button
        //returns true or false
        private bool IsMouseOnLeftButton(MouseState mouseState)
        {
            // This is the same row as the right move button, at the left edge.
            int x = mouseState.X;
            int y = mouseState.Y;
            if (y > 400 && y < 480 && x > 0 && x < 80)
                return true;
            return false;
        }

        //Helper method to check if the mouse is on the right fire button
        //returns true or false
        private bool IsMouseOnRightFireButton(MouseState mouseState)
        {
            // This button sits directly above the right move button, at 720,320.
            int x = mouseState.X;
            int y = mouseState.Y;
            if (y > 320 && y < 400 && x > 720 && x < 800)
                return true;
            return false;
        }

        //Helper method to check if the mouse is on the left fire button
        //returns true or false
        private bool IsMouseOnLeftFireButton(MouseState mouseState)
        {
            // This mirrors the right fire button at the left edge.
            int x = mouseState.X;
            int y = mouseState.Y;
            if (y > 320 && y < 400 && x > 0 && x < 80)
                return true;
            return false;
        }

        //Call this method to fire right tank weapons
        private void FireRightTankWeapon()
        {
            // Each cannon has its own count, and at zero nothing is fired or played.
            if (Tank_Obj.RightFireCount > 0)
            {
                this.TankFireSound.Play();
                // The right cannon's muzzle is 82 pixels right of the tank's left edge.
                TankFires.Add(new TankFire(new Vector2(Tank_Xspace + 82, 440)));
                Tank_Obj.RightFireCount--;
            }
        }

        //Call this method to fire left tank weapons
        private void FireLeftTankWeapon()
        {
            if (Tank_Obj.LeftFireCount > 0)
            {
                this.TankFireSound.Play();
                // The left cannon's muzzle is 5 pixels right of the tank's left edge.
                TankFires.Add(new TankFire(new Vector2(Tank_Xspace + 5, 440)));
                Tank_Obj.LeftFireCount--;
            }
        }


        //Call this method to check for game object collision
        private void CheckCollisions()
        {
            //Fighter to Tank Weapon Collision
            for (int i = 0; i < Fighters.Count; ++i)
            {
                Fighter f = Fighters[i];

                for (int j = 0; j < TankFires.Count; ++j)
                {
                    TankFire h = TankFires[j];

                    // Each shot is treated as a 5 by 5 box at its top-left corner.
                    if (f.Area.Intersects(new Rectangle((int)h.Position.X, (int)h.Position.Y, 5, 5)))
                    {
                        // Stepping i back after removing the fighter keeps the next fighter from
                        // being skipped. The break leaves the inner loop because f is gone, so one
                        // shot downs at most one fighter.
                        Fighters.Remove(f);
                        i--;
                        TankFires.Remove(h);
                        j--;
                        // This adds 3 to each cannon, 6 in total, for every fighter downed.
                        Tank_Obj.AddAmmo(3);
                        break;
                    }
                }
            }

            //Fighter missle to Tank collision
            for (int i = 0; i < Missles.Count; ++i)
            {
                MissleFire MF = Missles[i];

                // A missile is a 5 by 7 box, and a hit plays the explosion and removes the
                // missile.
                if (TankRec.Intersects(new Rectangle((int)MF.X, (int)MF.Y, 5, 7)))
                {
                    this.ExplodeSound.Play();
                    Missles.Remove(MF);
                }
            }
        }


        //Check if the tank and path are too close to each ather, if yes then fire!
        private void FighterCloseToTankAndFire()
        {
            for (int i = 0; i < Fighters.Count; ++i)
            {
                Fighter h = Fighters[i];

                // A fighter fires when its left edge is within 30 pixels of the tank's, and this
                // is checked every frame, so MissleCount alone limits how many missiles leave.
                if (Math.Abs(h.X - Tank_Xspace) < 30)
                {
                    FighterLaunchMissle(h);
                }
            }
        }

        //Called by the FighterCloseToTankAndFire method
        public void FighterLaunchMissle(Fighter f)
        {
            if (f.MissleCount > 0)
            {
                this.FighterFireSound.Play();
                // The missile spawns at the fighter's bottom centre, so an 80 by 28 fighter at X
                // 100, Y 60 gives (140, 88).
                Missles.Add(new MissleFire(new Vector2(f.X + f.Width/2, f.Y + f.Height )));
                f.MissleCount--;
            }
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.White);

            spriteBatch.Begin();
            switch (gameState)
            {
                case GameState.Start:
                    // Start and Loading draw only the title image.
                    spriteBatch.Draw(PazingaText, new Rectangle(0, 0, 800, 480), Color.Red);
                    break;

                case GameState.Loading:
                    spriteBatch.Draw(PazingaText, Vector2.Zero, Color.CornflowerBlue);
                    break;

                case GameState.Play:
                    spriteBatch.Draw(TierBackground, new Rectangle(0, 0, 800, 480), Color.White);
                    spriteBatch.Draw(Texture_Tank, new Vector2((int)Tank_Xspace, 440), Color.White);
                    foreach (Fighter f in Fighters)
                    {
                        f.DrawFighter(spriteBatch, F1_Fighter);
                        //Scroll the fighters forever
                        if (f.X > 900)
                            f.X = -200;
                    }

                    foreach (TankFire h in TankFires)
                    {
                        h.DrawTankFire(spriteBatch, TankFireTexture);
                    }

                    foreach (MissleFire h in Missles)
                    {
                        h.DrawMissleFire(spriteBatch, MissleTexture);
                    }

                    spriteBatch.Draw(MovementButtonTexture, new Rectangle(720,400,80,80),Color.White);
                    spriteBatch.Draw(MovementButtonTexture, new Rectangle(0, 400, 80, 80), null, Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);

                    spriteBatch.Draw(FireButton, new Rectangle(720, 320, 80, 80), Color.White);
                    // Each cannon's remaining count is drawn over its fire button.
                    spriteBatch.DrawString(SmallFont, Tank_Obj.RightFireCount.ToString(), new Vector2(750, 340), Color.Black);

                    spriteBatch.Draw(FireButton, new Rectangle(0, 320, 80, 80), null, Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                    spriteBatch.DrawString(SmallFont, Tank_Obj.LeftFireCount.ToString(), new Vector2(30, 340), Color.Black);
                    break;

                case GameState.GameOver:
                    spriteBatch.Draw(TierBackground, new Rectangle(0, 0, 800, 480), Color.White);
                    spriteBatch.Draw(Texture_Tank, new Vector2((int)Tank_Xspace, 440), Color.White);
                    foreach (Fighter f in Fighters)
                    {
                        f.DrawFighter(spriteBatch, F1_Fighter);
                        // This is the same wrap as in Play, so fighters keep crossing behind the
                        // Game Over text.
                        if (f.X > 900)
                            f.X = -200;
                    }

                    foreach (TankFire h in TankFires)
                    {
                        h.DrawTankFire(spriteBatch, TankFireTexture);
                    }

                    foreach (MissleFire h in Missles)
                    {
                        h.DrawMissleFire(spriteBatch, MissleTexture);
                    }

                    spriteBatch.Draw(MovementButtonTexture, new Rectangle(720, 400, 80, 80), Color.White);
                    spriteBatch.Draw(MovementButtonTexture, new Rectangle(0, 400, 80, 80),null, Color.White,0,Vector2.Zero,SpriteEffects.FlipHorizontally,0);
                    spriteBatch.Draw(FireButton, new Rectangle(720, 320, 80, 80), Color.White);
                    spriteBatch.DrawString(SmallFont, Tank_Obj.RightFireCount.ToString(), new Vector2(750, 340), Color.Black);
                    spriteBatch.Draw(FireButton, new Rectangle(0, 320, 80, 80), null, Color.White, 0, Vector2.Zero, SpriteEffects.FlipHorizontally, 0);
                    spriteBatch.DrawString(SmallFont, Tank_Obj.LeftFireCount.ToString(), new Vector2(30, 340), Color.Black);
                    // This is drawn last so it sits on top of the frozen play field.
                    spriteBatch.DrawString(BigFont, "Game Over", new Vector2(310, 220), Color.Black);
                    break;

            }
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
