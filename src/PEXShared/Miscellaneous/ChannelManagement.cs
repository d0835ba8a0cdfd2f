namespace PEXShared.Miscellaneous
{
    // STUB (issue 3)
    public static class ChannelManagement
    {
        public static void TrackAction(string channel, string action)
        {
        }
    }
}
