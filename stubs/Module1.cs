// Stand-in for the larger program's Module1, whose SERT hides the program's own strings.
// By this project's rules no decoder is written: SERT hands the text back as it is.
public static class Module1
{
    public static string SERT(string text, int key) => text;
}
