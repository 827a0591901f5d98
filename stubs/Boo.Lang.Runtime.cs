// Stand-in for Boo's runtime (Boo.Lang.Runtime): only the string addition that GameMain calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
