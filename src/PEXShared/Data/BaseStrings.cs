namespace PEXShared.Data
{
    // STUB (issue 5)
    public class BaseStrings
    {
        protected string resourceProject;

        protected void LoadResources(string language)
        {
        }

        protected string GetString(string key)
        {
            return key;
        }
    }
}
