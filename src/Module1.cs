/*
 * Stand-in for the program's own string hider. It decodes nothing: SERT hands back the text it
 * is given, so the strings hidden in AppSettings stay as they are written there.
 */
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}
