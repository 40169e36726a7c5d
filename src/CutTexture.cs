/*
 * Adds an AlphaBlend extension to Texture2D that lays one texture over another of equal size using
 * the "over" alpha rule, and returns the blend as a new texture.
 */
using UnityEngine;

public static class CutTexture
{

    public static Texture2D AlphaBlend(this Texture2D aBottom, Texture2D aTop)
    {
        Debug.Log("CREATED CUT");

        // Pixels are paired by index, so both textures must have the same width and height;
        // otherwise this throws.
        if (aBottom.width != aTop.width || aBottom.height != aTop.height)
        {
            throw new System.InvalidOperationException("AlphaBlend only works with two equal sized images");
        }

        Color[] bgPixels = aBottom.GetPixels();
        Color[] fgPixels = aTop.GetPixels();

        int pixelCount = bgPixels.Length;
        Color[] outputPixels = new Color[pixelCount];

        for (var i = 0; i < pixelCount; i++)
        {
            var bg = bgPixels[i];
            var fg = fgPixels[i];

            // Example: a foreground alpha of 1 gives output alpha 1 and the foreground colour, and
            // 0.5 over an opaque background gives alpha 1 with half of each colour. When both
            // alphas are 0, outA is 0 and the division yields NaN components.
            float fgAF = fg.a;
            float fgA = 1f - fg.a;

            float outA = fgAF + fgA * bg.a;
            var outPix = (fg * fgAF + bg * bg.a * fgA) / outA;

            outPix.a = outA;

            outputPixels[i] = outPix;
        }

        // The result uses the default Texture2D format; Apply pushes the pixels set above to the
        // texture.
        var result = new Texture2D(aTop.width, aTop.height);
        result.SetPixels(outputPixels);
        result.Apply();
        return result;
    }
}
