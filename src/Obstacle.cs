/*
 * Creates a stationary circle with one of five obstacle textures chosen at random and adds it to
 * the shared primitive set as soon as it is constructed.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace FinalProject
{
    public class Obstacle : XNACS1Circle
    {
        private Random rand = new Random();
        public Obstacle(Vector2 v, float size, XNACS1PrimitiveSet allObjects) : base(v,size)
        {
            // The upper bound is exclusive, so 6 lets the obstacleB case be chosen.
            int randomObstacle = XNACS1Base.RandomInt(1, 6);
            switch (randomObstacle)
            {
                case 1: Texture = "obstacle";
                    break;
                case 2: Texture = "obstacle2";
                    break;
                case 3: Texture = "obstacle3";
                    break;
                case 4: Texture = "obstacle4";
                    break;
                case 5: Texture = "obstacleB";
                    break;
        }
        // Keeps the obstacle from moving by its velocity.
        ShouldTravel = false;
        allObjects.AddToSet(this);
    }
    }
}
