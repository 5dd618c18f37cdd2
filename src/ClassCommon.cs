/*
 * Static colour conversions from CIE L*a*b* to XYZ, to lightness-hue-chroma, and from XYZ to 8-bit
 * sRGB channels. CIE2XYZ and XYZ2RGB chain together, because CIE2XYZ outputs XYZ on a 0–100 scale
 * and XYZ2RGB divides by 100 first. No state is shared, and every result comes back through out
 * parameters.
 */
namespace calcsofhairdresser;

public class ClassCommon
{
    public static readonly byte b_sborka;

    /// <summary>
    /// Inverts the Lab transform against the D65 white point. For example, L=50 and a=b=0 give
    /// Var_Y=66/116≈0.569, which cubes to 0.184, so Y≈18.4 and X≈17.5.
    /// </summary>
    public static void CIE2XYZ(double CIE_L, double CIE_a, double CIE_b, out double X, out double Y, out double Z)
    {
        double Var_Y = (CIE_L + 16) / 116;
        double Var_X = CIE_a / 500 + Var_Y;
        double Var_Z = Var_Y - CIE_b / 200;

        // Cubes above 0.008856 are used directly; smaller values use the linear segment near
        // black.
        if ((Math.Pow(Var_Y, 3)) > 0.008856)
        {
            Var_Y = Math.Pow(Var_Y, 3);
        }
        else
        {
            Var_Y = (Var_Y - 16.0 / 116) / 7.787;
        }
        if ((Math.Pow(Var_X, 3)) > 0.008856)
        {
            Var_X = Math.Pow(Var_X, 3);
        }
        else
        {
            Var_X = (Var_X - 16.0 / 116) / 7.787;
        }
        if ((Math.Pow(Var_Z, 3)) > 0.008856)
        {
            Var_Z = Math.Pow(Var_Z, 3);
        }
        else
        {
            Var_Z = (Var_Z - 16.0 / 116) / 7.787;
        }

        X = Var_X * 95.047;
        Y = Var_Y * 100;
        Z = Var_Z * 108.883;
    }

    public static void CIE2HC(double CIE_L, double CIE_a, double CIE_b, out double L, out double H, out double C)
    {
        L = Math.Round(CIE_L, 1);
        // Atan2 keeps the quadrant; the hue is brought into 0 to 360 degrees. 57.32 converts
        // radians to degrees.
        H = Math.Round((Math.Atan2(CIE_b, CIE_a) * 57.32 + 360) % 360, 1);
        double a2 = Math.Pow(CIE_a, 2);
        double b2 = Math.Pow(CIE_b, 2);
        // Chroma is the distance from the neutral axis in the a–b plane.
        C = Math.Round(Math.Pow(a2 + b2, 0.5), 1);
    }

    public static void XYZ2RGB(double X, double Y, double Z, out int R, out int G, out int B)
    {
        double Var_X = X / 100;
        double Var_Y = Y / 100;
        double Var_Z = Z / 100;

        // Linear sRGB matrix; the branches below apply the sRGB gamma curve, which is linear below
        // 0.0031308.
        double Var_R = Var_X * 3.2406 + Var_Y * (-1.5372) + Var_Z * (-0.4986);
        double Var_G = Var_X * (-0.9689) + Var_Y * 1.8758 + Var_Z * 0.0415;
        double Var_B = Var_X * 0.0557 + Var_Y * (-0.204) + Var_Z * 1.057;
        if (Var_R > 0.0031308)
        {
            Var_R = 1.055 * (Math.Pow(Var_R, 1 / 2.4)) - 0.055;
        }
        else
        {
            Var_R = 12.92 * Var_R;
        }
        if (Var_G > 0.0031308)
        {
            Var_G = 1.055 * (Math.Pow(Var_G, 1 / 2.4)) - 0.055;
        }
        else
        {
            Var_G = 12.92 * Var_G;
        }
        if (Var_B > 0.0031308)
        {
            Var_B = 1.055 * (Math.Pow(Var_B, 1 / 2.4)) - 0.055;
        }
        else
        {
            Var_B = 12.92 * Var_B;
        }

        // The cast truncates toward zero, and only negative channels are clamped, with no upper
        // cap at 255.
        R = (int)(Var_R * 255);
        if (R < 0) R = 0;
        G = (int)(Var_G * 255);
        if (G < 0) G = 0;
        B = (int)(Var_B * 255);
        if (B < 0) B = 0;
    }
}
