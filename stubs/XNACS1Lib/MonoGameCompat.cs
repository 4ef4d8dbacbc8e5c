// Part of the XNACS1Lib stand-in: what XNA 3.1 had and MonoGame 3.8 lacks, so that src/ builds
// unchanged. Color.TransparentWhite and Color.TransparentBlack come back as C# 14 static extension
// members; the GamerServices and Storage namespaces are declared empty for the files' using lines.
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    public static class ColorCompat
    {
        extension(Color)
        {
            public static Color TransparentWhite => new Color((byte)255, (byte)255, (byte)255, (byte)0);
            public static Color TransparentBlack => new Color((byte)0, (byte)0, (byte)0, (byte)0);
        }
    }
}

namespace Microsoft.Xna.Framework.GamerServices { }
namespace Microsoft.Xna.Framework.Storage { }
