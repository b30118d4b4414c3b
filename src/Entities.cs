namespace Obsalin
{
    // Records of the larger program; AppSession and OlxUser use them only as types.
    public class Lead { }

    public class LeadTarget { }

    public class Log { }

    public class OlxUserData { }
}
