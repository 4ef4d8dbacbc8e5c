/*
 * A grid-based first pass for collisions between enemies and the hero's bullets. Each enemy is
 * filed in a 24 by 13 grid of lists by its center divided by 4, and the enemy's X and Y hold the
 * cell it is filed under. Update first refiles any enemy whose center has moved to another cell,
 * then walks each enemy's own cell and its eight neighbors. It then tests every shown bullet of
 * the hero's current weapon against the enemies in the nine cells around that bullet, calling
 * BulletCollide2 on each enemy the bullet touches. An enemy must be put in the grid through Add
 * before Update can see it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace FinalProject
{
    class CollisionManager
    {
        /// <summary>
        /// Grid[i, j] holds the enemies whose center maps to column i and row j. Centers must map
        /// into columns 0..23 and rows 0..12, because the indices are used without clamping.
        /// </summary>
        List<Enemy>[,] Grid;
        public CollisionManager()
        {
            Grid = new List<Enemy>[24,13];
            for (int i = 0; i < 24; i++)
            {
                for (int j = 0; j < 13; j++)
                {
                    Grid[i, j] = new List<Enemy>();
                }
            }
        }
        public void Update(Hero ourHero)
        {
            int i , j,  k;
            for (i = 0; i < 24; i++)
            {
                for (j = 0; j < 13; j++)
                {
                    // Counting k down keeps the lower indices valid when the current enemy is
                    // removed from this cell below.
                    for (k = Grid[i,j].Count() - 1; k >= 0; k--)
                    {
                            // The cast binds before the division, so this is integer division. For
                            // center (10.7, 5.2): (int)10.7 = 10 and 10 / 4 = 2; (int)5.2 = 5 and
                            // 5 / 4 = 1; so the cell is (2, 1).
                            if (!(Grid[i, j][k].X == (int)Grid[i, j][k].CenterX/4 && Grid[i, j][k].Y == (int)Grid[i, j][k].CenterY/4))
                            {
                                Grid[(int)Grid[i, j][k].CenterX/4, (int)Grid[i, j][k].CenterY/4].Add(Grid[i, j][k]);
                                Grid[i, j][k].X = (int)Grid[i, j][k].CenterX/4;
                                Grid[i, j][k].Y = (int)Grid[i, j][k].CenterY / 4;
                                Grid[i, j].Remove(Grid[i,j][k]);
                                // A refiled enemy skips the neighbor checks on this pass. If its
                                // new cell is scanned later in this same loop, its X and Y now
                                // match, so it is checked there.
                                continue;
                            }
                            
                            //compare to Grid[i,j]
                            Compare(Grid[i, j][k],i, j);
                            // Each of the eight neighbors is visited only when its indices stay
                            // inside the grid, so cells on an edge check fewer neighbors.
                            if (i - 1 >= 0 && j - 1>=0)
                            {
                                Compare(Grid[i, j][k], i - 1, j-1);
                            }
                            if (j - 1 >= 0)
                            {
                                Compare(Grid[i, j][k], i, j - 1);
                            }
                            if (i + 1 < 24 && j-1>=0)
                            {
                                Compare(Grid[i, j][k], i + 1, j-1);
                            }
                            if (i + 1 < 24)
                            {
                                Compare(Grid[i, j][k], i + 1, j);
                            }
                            if (i + 1 < 24 && j + 1 < 13)
                            {
                                Compare(Grid[i, j][k], i + 1, j+1);
                            }
                            if (j + 1 < 13)
                            {

                                Compare(Grid[i, j][k], i, j + 1);
                            }
                            if (i - 1 >= 0 && j + 1 < 13)
                            {
                                Compare(Grid[i, j][k], i - 1, j + 1);
                            }
                            if (i - 1 >= 0)
                            {
                                Compare(Grid[i, j][k], i - 1, j);
                            }

                    }
                }
            }
            //Do the bullets
            BulletParent[] bullets;
                
            bullets = ourHero.GetWeapon().GetBullets();

            // Only bullets that are still shown are tested. q and r are the bullet's cell,
            // computed the same way as an enemy's.
            for (int s = 0; s < bullets.Length; s++)
            {
                if (bullets[s].inDrawSet)
                {
                    int q = (int)bullets[s].CenterX / 4;
                    int r = (int)bullets[s].CenterY / 4;


                    //compare to Grid[i,j]
                    BulletCompare(bullets[s], q, r);
                    if (q - 1 >= 0 && r - 1 >= 0)
                    {
                        BulletCompare(bullets[s], q - 1, r - 1);
                    }
                    if (r - 1 >= 0)
                    {
                        BulletCompare(bullets[s], q, r - 1);
                    }
                    if (q + 1 < 24 && r - 1 >= 0)
                    {
                        BulletCompare(bullets[s], q + 1, r - 1);
                    }
                    if (q + 1 < 24)
                    {
                        BulletCompare(bullets[s], q + 1, r);
                    }
                    if (q + 1 < 24 && r + 1 < 13)
                    {
                        BulletCompare(bullets[s], q + 1, r + 1);
                    }
                    if (r + 1 < 13)
                    {

                        BulletCompare(bullets[s], q, r + 1);
                    }
                    if (q - 1 >= 0 && r + 1 < 13)
                    {
                        BulletCompare(bullets[s], q - 1, r + 1);
                    }
                    if (q - 1 >= 0)
                    {
                        BulletCompare(bullets[s], q - 1, r);
                    }
                }
            }

        }
        public void Compare(Enemy en, int i, int j)
        {
            for (int k = Grid[i, j].Count(); k > 0; k--)
            {
            }
        }

        public void BulletCompare(BulletParent en, int i, int j)
        {
            // Counting down and indexing k - 1 visits the cell from last to first, so a removal at
            // the current index does not skip the enemies still to visit.
            for (int k = Grid[i, j].Count(); k > 0; k--)
            {
                    if (en.Collided(Grid[i,j][k-1]))
                    {
                        Grid[i, j][k - 1].BulletCollide2(en);
                    }
            }
        }

        /// <summary>
        /// Records the enemy's cell in its X and Y, which Update compares against the center to
        /// detect a move.
        /// </summary>
        public void Add(Enemy e)
        {
            e.X = (int)e.CenterX / 4;
            e.Y = (int)e.CenterY / 4;
            Grid[e.X, e.Y].Add(e);
        }
    }
}
