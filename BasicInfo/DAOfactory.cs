using System.IO;

namespace BasicInfo
{
    /// <summary>Data access for the export dialog: the export file at a path.</summary>
    public static class DAOfactory
    {
        public static readonly BehaviorsREST BehaviorsRESTS = new BehaviorsREST();
    }

    public class BehaviorsREST
    {
        public bool isBehaviorRestExist(string path)
        {
            return File.Exists(path);
        }

        public void deleteBehaviors(string path)
        {
            File.Delete(path);
        }
    }
}
