/*
 * Keeps a crosshair circle that is registered in the caller's set but hidden at first. Each Update
 * shows it and picks a colour texture from the owning hero's player index. This class does not
 * place the reticle; subclasses such as SwivelReticle set its position after calling this.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace FinalProject
{
    public class ReticleParent : XNACS1Circle
    {
        public ReticleParent(XNACS1PrimitiveSet allObjects)
        {
            this.RemoveFromAutoDrawSet();
            allObjects.AddToSet(this);
        }

        public virtual void Update(WeaponParent gun, GamePadState controller, Hero ourHero)
        {
            // Shows the reticle on its first update; later calls skip the add.
            if (!this.IsInAutoDrawSet())
            {
                this.AddToAutoDrawSet();
            }
            //get the player numb
            PlayerIndex pN = ourHero.GetPlayerNumber();
            // Player One to Four get blue, green, yellow and red. Any other index keeps the
            // current texture.
            switch (pN)
            {
                case PlayerIndex.One:
                    this.Texture = "BlueCrosshair";
                    break;
                case PlayerIndex.Two:
                    this.Texture = "GreenCrosshair";
                    break;
                case PlayerIndex.Three:
                    this.Texture = "YellowCrosshair";
                    break;
                case PlayerIndex.Four:
                    this.Texture = "RedCrosshair";
                    break;
            }
            
        }
    }
}
