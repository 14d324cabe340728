/// <summary>
/// Star flags of each level; 1 means the star of that level is won.
/// </summary>
public class Achievement
{
    public static int M1N1;
    public static int M1N2;
    public static int M1N3;
    public static int M1N4;
    public static int M1N5;
    public static int M1N6;
    public static int M1N7;
    public static int M1N8;
    public static int M1N9;
    public static int M2N1;
    public static int M2N2;
}
