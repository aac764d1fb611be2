/*
 * Compares the camera position with hard-coded regions for each level state and stores 200 or 100
 * in camera.controlcaidalibre, then stops the camera from going past Z = 500. A long else-if chain
 * tests the current game state together with inclusive Z ranges, an optional X limit and a Y
 * ceiling of 120. Any match writes 200, and no match writes 100. A second stage runs only for the
 * twelve states LEVEL00 through LEVEL11. It applies level-wide X and Y limits that can only turn
 * 100 into 200, and it clamps Z on a copy of the position, which is assigned back to
 * camera.Position at the end.
 */
using Microsoft.Xna.Framework;
namespace Combattanks2 {
    public partial class Game1 : Game {
        /// <summary>
        /// Reads currentGameState and camera.Position and returns nothing; its whole effect is the
        /// value left in camera.controlcaidalibre and the possibly clamped camera.Position. Each
        /// branch of the first chain is an inclusive box: one game state, a Z band written as Z
        /// &lt;= upper &amp;&amp; Z &gt;= lower with the less negative number as the upper bound, a
        /// Y ceiling of 120, and sometimes an X limit. Every branch assigns 200 and the final else
        /// assigns 100, so only whether some box matches matters. Branch order and overlapping
        /// boxes do not change the result, and a value from an earlier call is always overwritten.
        /// </summary>
        private void Updateperformancecamera() {
            // Holds a copy of the position that is taken after the box tests; only its Z component
            // is changed before it is assigned back. A worked case for the chain: in LEVEL00 with
            // Z = -3000 and Y = 50, the first box (-3175 to -2813, Y <= 120) matches and sets 200.
            // With Z = -3000 and Y = 130 that box fails on height, no other LEVEL00 box covers
            // that Z, and the else sets 100. In LEVEL03 any Z matches once X >= 237 or X <= -201
            // with Y <= 120, because those two boxes have no Z condition.
            Vector3 pos;

            // === ZONA 1 ===
            if (currentGameState == GameState.LEVEL00 && camera.Position.Z <= -2813 && camera.Position.Z >= -3175 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL00 && camera.Position.Z <= -6678 && camera.Position.Z >= -6930 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL00 && camera.Position.Z <= -10434 && camera.Position.Z >= -10867 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL00 && camera.Position.Z <= -14349 && camera.Position.Z >= -14768 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL00 && camera.Position.Z <= -18267 && camera.Position.Z >= -18614 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            else if (currentGameState == GameState.LEVEL05 && camera.Position.Z <= -7317 && camera.Position.Z >= -7502 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL05 && camera.Position.Z <= -15510 && camera.Position.Z >= -15793 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 2 ===
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -2794 && camera.Position.Z >= -2950 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -4134 && camera.Position.Z >= -4464 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -5644 && camera.Position.Z >= -5857 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -6665 && camera.Position.Z >= -6908 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -10413 && camera.Position.Z >= -10631 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -11418 && camera.Position.Z >= -11701 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -14495 && camera.Position.Z >= -14763 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -18246 && camera.Position.Z >= -18602 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 3 ===
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -2795 && camera.Position.Z >= -2960 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -4168 && camera.Position.Z >= -4449 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -5646 && camera.Position.Z >= -5885 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -9378 && camera.Position.Z >= -9651 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -12435 && camera.Position.Z >= -12640 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -13842 && camera.Position.Z >= -14115 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -15324 && camera.Position.Z >= -15702 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -18191 && camera.Position.Z >= -18597 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -3462 && camera.Position.Z >= -6874 && camera.Position.X >= 121 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -3462 && camera.Position.Z >= -6874 && camera.Position.X <= -82 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -11710 && camera.Position.Z >= -20010 && camera.Position.X >= 200 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL01 && camera.Position.Z <= -11710 && camera.Position.Z >= -20010 && camera.Position.X <= -200 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -2970 && camera.Position.Z >= -4184 && camera.Position.X <= 1.33 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -4445 && camera.Position.Z >= -5658 && camera.Position.X >= 18 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -12652 && camera.Position.Z >= -13845 && camera.Position.X <= 10 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL02 && camera.Position.Z <= -14142 && camera.Position.Z >= -15304 && camera.Position.X >= 23 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 4 ===
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -2800 && camera.Position.Z >= -2960 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -4150 && camera.Position.Z >= -4430 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -5610 && camera.Position.Z >= -5840 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -9330 && camera.Position.Z >= -9580 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -12370 && camera.Position.Z >= -12640 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -13825 && camera.Position.Z >= -14100 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -15305 && camera.Position.Z >= -15672 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -18180 && camera.Position.Z >= -18597 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -3010 && camera.Position.Z >= -4200 && camera.Position.X <= 22 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -4447 && camera.Position.Z >= -5620 && camera.Position.X >= 40 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -5830 && camera.Position.Z >= -9340 && camera.Position.X <= 0 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -9580 && camera.Position.Z >= -12410 && camera.Position.X >= 30 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -12650 && camera.Position.Z >= -13870 && camera.Position.X <= 0 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.Z <= -14140 && camera.Position.Z >= -15310 && camera.Position.X >= 8 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.X >= 237 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL03 && camera.Position.X <= -201 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 5 ===
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -4670 && camera.Position.Z >= -5000 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -5400 && camera.Position.Z >= -5640 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -6052 && camera.Position.Z >= -6327 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -6727 && camera.Position.Z >= -6980 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -7388 && camera.Position.Z >= -7785 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -14970 && camera.Position.Z >= -15300 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -15705 && camera.Position.Z >= -16085 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -16485 && camera.Position.Z >= -16856 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -17260 && camera.Position.Z >= -17597 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -18000 && camera.Position.Z >= -18272 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL04 && camera.Position.Z <= -18765 && camera.Position.Z >= -19198 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 6 ===
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -7318 && camera.Position.Z >= -7439 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -7318 && camera.Position.Z >= -8540 & camera.Position.X >= -100 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -8444 && camera.Position.Z >= -10803 & camera.Position.X <= -44 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -8519 && camera.Position.Z >= -9652 & camera.Position.X >= 60 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -9523 && camera.Position.Z >= -10836 & camera.Position.X <= 97 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -10665 && camera.Position.Z >= -10813 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL06 && camera.Position.Z <= -15620 && camera.Position.Z >= -15786 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 7 ===
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -7321 && camera.Position.Z >= -7439 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -8433 && camera.Position.Z >= -8620 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -7311 && camera.Position.Z >= -8633 && camera.Position.Y <= 120 && camera.Position.X >= -100 && camera.Position.X <= 100)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -11660 && camera.Position.Z >= -11841 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -12834 && camera.Position.Z >= -13000 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -11649 && camera.Position.Z >= -12880 && camera.Position.Y <= 120 && camera.Position.X >= -100 && camera.Position.X <= 100)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL07 && camera.Position.Z <= -16021 && camera.Position.Z >= -16211 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 8 ===
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -2124 && camera.Position.Z >= -2330 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -3329 && camera.Position.Z >= -3641 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -2127 && camera.Position.Z >= -3600 && camera.Position.Y <= 120 && camera.Position.X >= -100 && camera.Position.X <= 100)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -6640 && camera.Position.Z >= -6865 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -6639 && camera.Position.Z >= -9334 && camera.Position.Y <= 120 && camera.Position.X >= -100 && camera.Position.X <= 100)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -7861 && camera.Position.Z >= -8110 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -9096 && camera.Position.Z >= -9334 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -12338 && camera.Position.Z >= -12591 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL08 && camera.Position.Z <= -15593 && camera.Position.Z >= -15907 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 09 ===
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -3038 && camera.Position.Z >= -3306 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -3801 && camera.Position.Z >= -4048 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -4546 && camera.Position.Z >= -4805 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -5305 && camera.Position.Z >= -5561 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -6059 && camera.Position.Z >= -6340 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -6832 && camera.Position.Z >= -7175 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -15177 && camera.Position.Z >= -15470 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL09 && camera.Position.Z <= -19465 && camera.Position.Z >= -19788 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 10 ===
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -3047 && camera.Position.Z >= -3290 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -3047 && camera.Position.Z >= -4050 && camera.Position.X >= 6 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -3796 && camera.Position.Z >= -4050 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -4560 && camera.Position.Z >= -4791 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -5309 && camera.Position.Z >= -5562 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -5309 && camera.Position.Z >= -6328 && camera.Position.X <= -2 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -6064 && camera.Position.Z >= -6328 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -6825 && camera.Position.Z >= -7174 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -15174 && camera.Position.Z >= -15527 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -15174 && camera.Position.Z >= -19785 && camera.Position.X >= -2 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL10 && camera.Position.Z <= -19536 && camera.Position.Z >= -19785 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;

            // === ZONA 11 ===
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -3048 && camera.Position.Z >= -3210 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -3704 && camera.Position.Z >= -3949 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -4448 && camera.Position.Z >= -4688 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -5190 && camera.Position.Z >= -5422 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -5911 && camera.Position.Z >= -6154 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -6665 && camera.Position.Z >= -6893 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -7391 && camera.Position.Z >= -7636 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -8135 && camera.Position.Z >= -8377 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -8879 && camera.Position.Z >= -9100 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -9616 && camera.Position.Z >= -9849 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -10350 && camera.Position.Z >= -10582 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -11093 && camera.Position.Z >= -11330 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -11834 && camera.Position.Z >= -12061 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -12574 && camera.Position.Z >= -12809 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -13309 && camera.Position.Z >= -13533 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -14042 && camera.Position.Z >= -14277 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -14783 && camera.Position.Z >= -15013 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -15521 && camera.Position.Z >= -15754 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -16261 && camera.Position.Z >= -16493 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -16993 && camera.Position.Z >= -17234 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -17726 && camera.Position.Z >= -17972 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else if (currentGameState == GameState.LEVEL11 && camera.Position.Z <= -18465 && camera.Position.Z >= -18724 && camera.Position.Y <= 120)
                camera.controlcaidalibre = 200;
            else camera.controlcaidalibre = 100;

            // Vector3 is a value type, so pos is an independent copy, and changing pos.Z does not
            // touch the camera until the assignment at the end. The copy is taken after the chain,
            // which only writes controlcaidalibre and leaves the position exactly as it was on
            // entry.
            pos = camera.Position;
            // The twelve states listed here are the same ones the chain tests. In any other state
            // the chain has already written 100 through its else and this block is skipped. The
            // final assignment then writes back the unchanged position, so neither the X and Y
            // limits nor the Z clamp apply there.
            if (currentGameState == GameState.LEVEL00 ||
                currentGameState == GameState.LEVEL01 ||
                currentGameState == GameState.LEVEL02 ||
                currentGameState == GameState.LEVEL03 ||
                currentGameState == GameState.LEVEL04 ||
                currentGameState == GameState.LEVEL05 ||
                currentGameState == GameState.LEVEL06 ||
                currentGameState == GameState.LEVEL07 ||
                currentGameState == GameState.LEVEL08 ||
                currentGameState == GameState.LEVEL09 ||
                currentGameState == GameState.LEVEL10 ||
                currentGameState == GameState.LEVEL11)
            {
                // These tests run after the chain and only ever assign 200, so they can raise a
                // 100 from the chain but never lower a 200. They are separate ifs, not else-ifs,
                // so several can fire in one call with the same outcome. Unlike the chain's boxes,
                // they have no Y ceiling. For example, in LEVEL04 at X = 230, Y = 500 and any Z,
                // no box matches and the chain writes 100, then this line writes 200.
                if (camera.Position.X >= 226) camera.controlcaidalibre = 200;
                // The left limit is -220, not the mirror of 226, so the X range that these two
                // lines leave alone runs strictly between -220 and 226. For example, X = -221
                // gives 200 here, while X = -215 with Y above 100 keeps whatever value the chain
                // chose.
                if (camera.Position.X <= -220) camera.controlcaidalibre = 200;
                // Any height at or below 100 gives 200 in every level, whatever X and Z are, so a
                // box's own Y <= 120 test only decides heights above 100 up to 120. Example:
                // LEVEL09 at Z = -1000, X = 0, Y = 90 matches no box and gets 100 from the chain,
                // then 200 here. The same spot at Y = 110 stays at 100.
                if (camera.Position.Y <= 100) camera.controlcaidalibre = 200;
                // Only the upper end of Z is clamped. The camera cannot move past Z = 500 toward
                // positive Z, but there is no limit in the negative, forward direction.
                // Because the test is >=, a Z exactly equal to the limit is written back as the
                // same value.
                if (camera.Position.Z >= 500) pos.Z = 500;
            }
            // This assignment runs in every state, not only inside the level block, so outside the
            // levels it rewrites the position as it was read. Inside them, it is what makes the Z
            // clamp take effect. With Z = 620, pos.Z becomes 500 and camera.Position gets Z = 500
            // with X and Y kept.
            camera.Position = pos;
        }
    }
}
