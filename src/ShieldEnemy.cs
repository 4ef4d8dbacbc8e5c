/*
 * An enemy with a circular shield held one front-direction length ahead of it. Each Update moves
 * and turns the shield with the enemy and points any touching hero away from the shield's center,
 * before the base enemy update runs. BulletCollide deflects bullets off the shield, letting only
 * type 1 blasts through, and the enemy is destroyed by a hit on its body. The two draw-set
 * overrides keep body and shield shown or hidden together.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace FinalProject
{
    class ShieldEnemy : Enemy
    {
        XNACS1Circle shield;
        public ShieldEnemy(Vector2 v, XNACS1PrimitiveSet allObjects): base(v, allObjects)
        {
            Speed = 0.6f;
            PercentRotation = 0.04f;
            Color = Color.Cyan;
            Color2 = Color.Gray;
            // Radius here is the value already set by the base constructor, so the shield starts
            // 0.1 smaller than the body.
            shield = new XNACS1Circle(new Vector2(CenterX + 1, CenterY + 1), Radius-.1f, "dreamwars_enemy_shield2");

            Texture = "dreamwars_enemy_shield";

            pointValue = 25;

        }

        public override bool Update(Hero[] ourHero)
        {
            shield.Center = Center + FrontDirection;
            shield.RotateAngle = RotateAngle;
            for (int i = 0; i < ourHero.Length; i++)
            {
                if (ourHero[i].Collided(shield))
                {
                    // Points the hero's movement straight away from the shield's center.
                    ourHero[i].VelocityDirection = ourHero[i].Center - shield.Center;
                }
            }

            return base.Update(ourHero);

        }

        public override bool BulletCollide(BulletParent bullet)
        {
            // A bullet touching both shield and body is deflected and the enemy survives. A body
            // hit counts only when the bullet misses the shield or is a blast.
            if (bullet.Collided(shield)&&(bullet.Type()!=1))
            {
                bullet.VelocityDirection = bullet.Center - shield.Center;
                bullet.FrontDirection = bullet.VelocityDirection;

            }
            else
            {
                if (Collided(bullet))
                {
                    bullet.Kill();
                    this.Destroy();
                    // false is returned only when this enemy was destroyed; every other path
                    // returns true.
                    return false;
                }
            }
            return true;

        }


        public override void RemoveFromAutoDrawSet()
        {
            base.RemoveFromAutoDrawSet();
            // Hiding the shield together with the body keeps it from staying on screen after the
            // enemy is gone.
            shield.RemoveFromAutoDrawSet();
        }

       public override void AddToAutoDrawSet()
        {
            base.AddToAutoDrawSet();

            //if shield is null then the command is being called by the base class constructor
            if (shield != null)
            {
                shield.Center = Center + FrontDirection;
                shield.AddToAutoDrawSet();
            }
        }

       public override void changeTexture(int type)
       {
           // Types 1 to 4 each pick a theme's textures and colors; any other value leaves them
           // unchanged.
           if (type == 1)
           {
               Texture = "dreamwars_enemy_shield";
               shield.Texture = "dreamwars_enemy_shield2";
               Color = Color.Cyan;
               Color2 = Color.Gray;
           }
           else if (type == 2)
           {
               Texture = "Fantasy/Shield-Fantasy";
               shield.Texture = "Fantasy/Shield2-Fantasy";
               Color = Color.Purple;
               Color2 = Color.Yellow;

           }
           else if (type == 3)
           {
               Texture = "SciFi/Shield-SciFi";
               shield.Texture = "SciFi/Shield2-SciFi";
               Color = Color.Silver;
               Color2 = Color.GreenYellow;
           }
           else if (type == 4)
           {
               Texture = "Horror/Shield-Horror";
               shield.Texture = "Horror/Shield2-Horror";
               Color = Color.CornflowerBlue;
               Color2 = Color.Sienna;
           }
       }

       public override int GetEType()
       {
           return 2;
       }

       public override void Destroy()
       {
           base.Destroy();

       }

    }
}
