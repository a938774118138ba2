// Stand-in for the obfuscator's start-up hook Bootstrap.Bootstrapper: it does nothing.
namespace Bootstrap
{
    public static class Bootstrapper
    {
        public static void Prepare()
        {
        }
    }
}
