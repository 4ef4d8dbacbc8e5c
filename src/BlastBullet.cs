/*
 * A short-lived blast area. Explode places it at a point and shows it. Each Update while it is
 * shown counts the timer down from 7, and the next call after the timer reaches 0 hides it and
 * rearms the timer.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace FinalProject
{
   public class BlastBullet : BulletParent
    {
        const int timerTime = 7;
        int timer;

        public BlastBullet(float rad, XNACS1PrimitiveSet allObjects): base(allObjects)
        {
            Radius = rad;
            timer = timerTime;

            Texture = "dreamswars_blastweapon";
        }

        public override void Update()
        {


            // This else branch also runs when Update is called while the blast is hidden, so the
            // timer is reset to 7 before the next Explode.
            if (inDrawSet && timer > 0)
            {

                timer--;
                return;
            }
            else
            {

                RemoveFromAutoDrawSet();
                timer = timerTime;
            }
        }

        public void Explode(Vector2 pos)
        {
            Center = pos;

            AddToAutoDrawSet();

        }

        /// <summary>
        /// Type 1 makes ShieldEnemy skip its deflection, so a blast passes through shields.
        /// </summary>
        public override int Type()
        {
            return 1;
        }

        public override void Kill()
        {
            //The blast does not kill itself on a hit; it lasts for its whole timer.
        }

    }
}
