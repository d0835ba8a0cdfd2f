namespace PEXShared.Server.Supercall
{
    // STUB (issue 3)
    public class SupercallProxyServer
    {
        public bool GetFeed(string feedPath) { return false; }
    }
}
